/*
 * Keeps a list of this object's child images and shows one by matching its ItemImage name, hiding
 * the rest. initiateImageUI must build the list first; setPortraitImage also fills the portrait
 * name and text labels from the matched PortraitImage in Korean or English.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageUI : UIEditor
{
    public List<GameObject> imgObjList;
    public GameObject portraitName;
    public GameObject portraitText;

    public void setImageActive(bool enable)
    {
        this.gameObject.SetActive(enable);
    }

    /// <summary>
    /// Every listed child needs an ItemImage; when no name matches, all are hidden, and every
    /// matching child is shown.
    /// </summary>
    public void setImage(string imgName)
    {
        foreach(GameObject imgObj in imgObjList)
        {
            string name = imgObj.GetComponent<ItemImage>().itemName;
            if (name.Equals(imgName))
            {
                imgObj.SetActive(true);
            }
            else
            {
                imgObj.SetActive(false);
            }
        }
    }

    public void setPortraitImage(string porName, bool isEng)
    {
        foreach (GameObject imgObj in imgObjList)
        {
            string name = imgObj.GetComponent<ItemImage>().itemName;
            if (name.Equals(porName))
            {
                imgObj.SetActive(true);

                // The matched child must also carry a PortraitImage.
                PortraitImage port = imgObj.GetComponent<PortraitImage>();
                setPortraitText(port, isEng);
            }
            else
            {
                imgObj.SetActive(false);
            }
        }
    }

    void setPortraitText(PortraitImage img, bool isEng)
    {
        if (isEng)
        {
            // Wraps the name in angle brackets, so "Tiger" becomes "< Tiger >".
            portraitName.GetComponent<Text>().text = "< "+ img.portraitName_eng+" >";
            portraitText.GetComponent<Text>().text = img.portraitText_eng;
        }
        else
        {
            portraitName.GetComponent<Text>().text = "< " + img.portraitName_kor + " >";
            portraitText.GetComponent<Text>().text = img.portraitText_kor;
        }
    }

    public void setTextActive(bool enable)
    {
        portraitName.SetActive(enable);
        portraitText.SetActive(enable);
    }

    public void initiateImageUI()
    {
        Transform parent = this.transform;
        imgObjList = new List<GameObject>();

        for(int i=0; i<parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // Children tagged "UI" stay out of the list, so setImage and setPortraitImage never
            // hide them.
            if (child.CompareTag("UI")) continue;
            imgObjList.Add(child);
        }
    }
}

/*
 * An ItemImage carrying Korean and English portrait names and captions, which ImageUI picks
 * between by its isEng flag.
 */
using UnityEngine;

public class PortraitImage : ItemImage
{
    public string portraitName_kor = string.Empty;
    public string portraitName_eng = string.Empty;
    public string portraitText_kor = string.Empty;
    public string portraitText_eng = string.Empty;
}

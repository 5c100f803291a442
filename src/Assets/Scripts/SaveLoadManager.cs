/*
 * Writes the game's progress and its audio settings to disk with BinaryFormatter, using files
 * under Application.persistentDataPath. A save slot stores a SaveData built from the current
 * scene, stage and trigger list, all read from the other managers. Those managers are fetched in
 * initiateSaveLoadManager, which must run before saveGame. Both load methods return null when the
 * file is missing or cannot be deserialized.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SaveData
{
    public sceneName currScene;
    public stageName currStage;
    /// <summary>
    /// Keeps the reference passed in, here the trigger manager's live list, whose state is captured
    /// when saveGame serializes it.
    /// </summary>
    public List<TriggerData> triggers;

    /// <summary>
    /// Local time taken when the object is constructed, which in saveGame is the moment of saving.
    /// </summary>
    public DateTime saveDate;

    public SaveData(sceneName scene, stageName stage, List<TriggerData> triggerList)
    {
        currScene = scene;
        currStage = stage;
        triggers = triggerList;

        saveDate = System.DateTime.Now;
    }
}

[Serializable]
public class SystemData
{
    public int bgmVol, seVol;

    public SystemData(int bgm, int se)
    {
        bgmVol = bgm;
        seVol = se;
    }
}

public class SaveLoadManager : MonoBehaviour
{
    //게임 시작시 데이터 받아옴
    //로딩때는 파일에서 갱신

    private GameManager gameManager;

    private StageManager stageManager;

    private EventManager eventManager;

    private TriggerManager triggerManager;

    private SceneControlManager sceneControlManager;

    private UIManager uiManager;

    private SaveData currSaveData;

    //게임 시스템 데이터 현재 씬번호, 현재 스테이지번호, 사용자의 세이브파일

    SaveData makeSaveData()
    {
        sceneName currScene = sceneControlManager.getCurrSceneName();
        stageName currStage = stageManager.getCurrStageName();
        List<TriggerData> triggers = triggerManager.getTriggerList();

        return new SaveData(currScene, currStage, triggers);
    }

    /// <summary>
    /// The slot number goes straight into the file name, so saveNo 1 writes save1.hyd; File.Create
    /// overwrites any earlier save in that slot.
    /// </summary>
    public void saveGame(int saveNo)
    {
        string savePath = Application.persistentDataPath + "/save" + saveNo.ToString() + ".hyd";

        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(savePath);

        SaveData data = makeSaveData();
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// Slot 1 reads save1.hyd and every other number reads save2.hyd; for example, saveNo 3 loads
    /// save2.hyd. A successful read is also cached in currSaveData, while a failed read returns
    /// null and leaves the earlier cached value in place.
    /// </summary>
    public SaveData loadData(int saveNo)
    {
        //세이브파일 이름이 있는지 확인
        string loadPath = Application.persistentDataPath;

        if (saveNo == 1)
            loadPath+="/save1.hyd";
        else
            loadPath+="/save2.hyd";

        if (!File.Exists(loadPath))
            return null;

        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Open(loadPath, FileMode.Open);
        try{
            currSaveData = (SaveData)bf.Deserialize(file);
        }catch(Exception)
        {
            file.Close();
            return null;
        }
        file.Close();

        return currSaveData;
    }

    /// <summary>
    /// Overwrites settings.hyd with the two volumes, which loadSystemData reads back at startup.
    /// </summary>
    public void saveSystemData(int bgmVol, int seVol)
    {
        SystemData data = new SystemData(bgmVol, seVol);
        string savePath = Application.persistentDataPath + "/settings.hyd";

        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(savePath);
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// When this returns null, GameManager skips initiateVol.
    /// </summary>
    public SystemData loadSystemData()
    {
        string loadPath = Application.persistentDataPath + "/settings.hyd";

        if (!File.Exists(loadPath))
            return null;

        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Open(loadPath, FileMode.Open);
        SystemData currData;
        try
        {
            currData = (SystemData)bf.Deserialize(file);
        }
        catch (Exception)
        {
            file.Close();
            return null;
        }
        file.Close();

        return currData;
    }

    public void initiateSaveLoadManager()
    {
        loadManagers();
    }

    void loadManagers()
    {
        this.gameManager = gameObject.GetComponent<GameManager>();

        this.stageManager = gameObject.GetComponent<StageManager>();

        this.eventManager = gameObject.GetComponent<EventManager>();

        this.triggerManager = gameObject.GetComponent<TriggerManager>();

        this.sceneControlManager = gameObject.GetComponent<SceneControlManager>();

        this.uiManager = gameObject.GetComponent<UIManager>();
    }

}

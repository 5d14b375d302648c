/*
 * Shows which file is downloading and its position, e.g. "3/10", by polling the GameUpdater on
 * updaterObj every frame, and hides its Text whenever no download runs.
 */
using UnityEngine;
using UnityEngine.UI;

//下载进度面板
public class ProgressUpdater : MonoBehaviour
{
    public GameObject updaterObj;

    private GameUpdater updater;
    private Text text;

    public ProgressUpdater()
    {
    }

    private void Start()
    {
        // Looked up once; updaterObj must carry a GameUpdater and this object a Text, or Update
        // fails.
        updater = updaterObj.GetComponent<GameUpdater>();
        text = GetComponent<Text>();
    }

    private void Update()
    {
        if (updater.isDownloading == false && text.enabled == true)
        {
            text.enabled = false;
        }

        if (updater.isDownloading)
        {
            if (text.enabled == false)
            {
                text.enabled = true;
            }
            text.text = string.Format("正在下载{0}  {1}/{2}", updater.DownloadingFile, updater.DownloadIndex, updater.DownloadCount);
        }
    }
}

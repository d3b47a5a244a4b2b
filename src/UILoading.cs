using UnityEngine;

/// <summary>
/// The loading panel: what the start is doing and how far it got, the prompt to download an
/// update, and the choice to retry or quit when the update failed. Its buttons call Confirm,
/// Retry and Quit. There is no screen, so what it shows goes to the log.
/// </summary>
public class UILoading : MonoBehaviour
{
    public delegate void UpdateLoadingProgress(float progress);

    public string loadingInfo;
    public float progress;
    public float downloadSize;
    public string downloadProgress;
    private UIEventListener.VoidDelegate onConfirm;
    private UIEventListener.VoidDelegate onRetry;
    private UIEventListener.VoidDelegate onQuit;

    public void SetLoadingInfo(string info)
    {
        if (info != loadingInfo)
        {
            Debug.Log("loading: " + info);
        }
        loadingInfo = info;
    }

    public void SetProgress(float value)
    {
        progress = value;
    }

    public void ClearProgress()
    {
        progress = 0;
    }

    public void ForceComplete()
    {
        progress = 1;
    }

    public void ShowDownloadTips(float size, UIEventListener.VoidDelegate confirm)
    {
        downloadSize = size;
        onConfirm = confirm;
        Debug.Log("loading: an update of " + size + " bytes is ready to download");
    }

    public void HideDownloadTips()
    {
        onConfirm = null;
    }

    public void ShowDownloadPorgress(float loaded, float total)
    {
        downloadProgress = loaded + "/" + total;
    }

    public void UpdateFailed(UIEventListener.VoidDelegate retry, UIEventListener.VoidDelegate quit)
    {
        onRetry = retry;
        onQuit = quit;
        Debug.Log("loading: the update failed: retry or quit");
    }

    public bool isDownloadTipsShown
    {
        get { return onConfirm != null; }
    }

    public bool isUpdateFailedShown
    {
        get { return onRetry != null; }
    }

    public void Confirm()
    {
        Press(ref onConfirm);
    }

    public void Retry()
    {
        onQuit = null;
        Press(ref onRetry);
    }

    public void Quit()
    {
        onRetry = null;
        Press(ref onQuit);
    }

    void Press(ref UIEventListener.VoidDelegate button)
    {
        UIEventListener.VoidDelegate pressed = button;
        button = null;
        if (pressed != null)
        {
            pressed(gameObject);
        }
    }

    public void SelfDestroy()
    {
        Destroy(gameObject);
    }
}

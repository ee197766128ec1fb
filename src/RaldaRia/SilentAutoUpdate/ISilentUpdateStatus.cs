/*
 * Queries silent download and install progress as booleans and counts. Each phase has a Wait
 * method and a Set method, and messages arrive through ProcessMessage as raw lParam pointers.
 */
namespace RaldaRia.SilentAutoUpdate
{
    public interface ISilentUpdateStatus
    {
        bool IsSilentlyDownloading();
        bool IsSilentlyInstalling();
        bool IsSilentDownloadSuccessful();
        bool IsSilentInstallationSuccessful();
        bool IsRebootRequiredAfterInstallation();
        int GetComponentsSuccessfullyInstalled();
        void SetNoOfUpdates(int numberOfUpdates);
        void WaitForDownloadEventToFinish();
        void SetEventForDownloadFinished();
        void WaitForInstallEventToFinish();
        void SetEventForInstallFinished();
        bool ProcessMessage(System.IntPtr lParam);        
    }
}

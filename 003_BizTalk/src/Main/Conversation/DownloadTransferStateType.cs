namespace BizTalk.Main.Conversation
{
    /// <summary> 다운로드 상태 ENUM </summary>
    public enum DownloadTransferStateType
    {
        /// <summary> 다운로드 준비 안됨 </summary>
        Download_NotReady = 0,
        /// <summary> 다운로드 가능 </summary>
        Download_Ready,
        /// <summary> 다운로드 중 </summary>
        Downloading,
        /// <summary> 다운로드 실패 </summary>
        DownloadFailed,
        /// <summary> 다운로드 완료 </summary>
        DownloadComplete,
    }  
}

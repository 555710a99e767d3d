namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// How far the download of a new software version has got; stored as a byte in
    /// SoftwareVersion.DownloadStatus.
    /// </summary>
    public enum DownloadStatus : byte
    {
        NotDownloaded = 0,
        Downloading = 1,
        Downloaded = 2
    }
}

namespace SelvaFen.DataAccessLayer.Models.DataTransferObject.Request.Res
{
    /// <summary>
    /// New name of a stored file.
    /// </summary>
    public class UpdateFileNameRequest
    {
        public string FileName { get; set; } = string.Empty;
    }
}

namespace Upload
{
    /// <summary>Saves uploaded images. The pages that hold one so far call no member of it.</summary>
    public class UploadImage
    {
    }
}

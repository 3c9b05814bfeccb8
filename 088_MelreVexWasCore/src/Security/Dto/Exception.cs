namespace MelreVex.Was.Core.Security.Dto
{
    /// <summary>
    /// An error the identity server answers as JSON ({"Message": ...}).
    /// </summary>
    public class Exception
    {
        public string Message { get; set; }
    }
}

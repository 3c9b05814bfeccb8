namespace was.server.business.v2108.FileFosting
{
    /// <summary>
    /// What a file uploaded to the file hosting is: a product image, a product document (the
    /// summary page) or a category picture.
    /// </summary>
    public enum ResourceType
    {
        Image = 1,
        Document = 2,
        CategoryPicture = 3
    }
}

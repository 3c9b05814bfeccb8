namespace wscommon
{
    public static class Consts
    {
    }
}

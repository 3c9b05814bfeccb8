namespace wscommon
{
    public static class ErTaxConst
    {
    }
}

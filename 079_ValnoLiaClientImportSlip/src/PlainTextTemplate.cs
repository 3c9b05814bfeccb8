/*
 * Plain-text parser whose parse step adds no products and sets no error or message.
 */
namespace ValnoLia.Client.ImportSlip
{
    sealed class PlainTextTemplate : Template
    {
        protected override void doParse()
        {

        }
    }
}

/*
 * Fires a page's own change handlers from outside by searching the document and its nested frames
 * for a named input. FireEvent walks FRAME elements depth-first. It descends into framesets, and
 * at leaf frames it passes the inner document to FillInputs, which fires onchange on the first
 * matching input that has a handler. If no frame reports success, it searches the top document
 * itself. FireEventOnZipCode instead injects a hidden button into each frame and clicks it, so
 * that the frame's onChangeZipcode script runs.
 */
using System;
using mshtml;

namespace WirelessClient.Manage.Accounts.Carriers
{
    public class FireEventOnChancheControl
    {
        /// <summary>
        /// Input names are compared after lowercasing and removing hyphens and underscores, but
        /// controlName is only lowercased, so callers must pass it without those characters:
        /// zipcode matches Zip_Code, while zip_code does not. A match with an onchange handler
        /// fires the event and returns its result at once; matches without a handler are passed
        /// over. An error on one element is written to the console and the scan goes on.
        /// </summary>
        private static bool FillInputs(IHTMLDocument2 atomicHTMLDocumentToFill, string controlName)
        {
            bool found = false;

            foreach (mshtml.IHTMLInputElement inputElement in (mshtml.IHTMLElementCollection)atomicHTMLDocumentToFill.all.tags("INPUT"))
            {
                try
                {
                    string inputElementName = inputElement.name.ToLower().Replace("-", "").Replace("_", "");

                    if (controlName.ToLower().ToLower() == inputElementName.ToLower())
                    {
                        if (inputElement.onchange != null)
                        {
                            mshtml.IHTMLDocument4 iDoc = ((mshtml.IHTMLElement)inputElement).document as IHTMLDocument4;
                            object variant = null;
                            object eventObj = iDoc.CreateEventObject(ref variant);
                            bool result = ((object)inputElement as mshtml.HTMLInputElement).FireEvent("onchange", ref eventObj);

                            return result;
                        }
                        else
                        {
                            found = false;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Only INPUT elements are searched; the call passes straight to FillInputs.
        /// </summary>
        private static bool FillInputsAndSelects(IHTMLDocument2 atomicHTMLDocumentToFill, string controlName)
        {

            return FillInputs(atomicHTMLDocumentToFill, controlName);
        }

        private static bool FillAtomicFrame(IHTMLElement atomicFrameElementToFill, string controlName)
        {
            return FillInputsAndSelects(GetInnerDocumentFromFrameElement(atomicFrameElementToFill), controlName);
        }

        /// <summary>
        /// Reaches the frame's document through its content window; the element must be a frame
        /// element for the cast to succeed.
        /// </summary>
        private static IHTMLDocument2 GetInnerDocumentFromFrameElement(IHTMLElement sourceElement)
        {
            return ((DispHTMLFrameElement)sourceElement).contentWindow.document;
        }

        public static bool FireEvent(IHTMLDocument2 framedDocumentToFill, string controlName)
        {
            var found = false;

            foreach (IHTMLElement frameElement in (mshtml.IHTMLElementCollection)framedDocumentToFill.all.tags("FRAME"))
            {
                IHTMLDocument2 currentAtomicDocumentToFill = GetInnerDocumentFromFrameElement(frameElement);

                // The inner document's frame count decides whether this is a leaf frame or a
                // frameset to recurse into.
                var nestedFramesLength = currentAtomicDocumentToFill.frames.length;

                if (nestedFramesLength == 0 && (frameElement is IHTMLFrameElement))
                {
                    found = FillAtomicFrame(frameElement, controlName);
                }
                else if (nestedFramesLength > 0)
                {
                    found = FireEvent(currentAtomicDocumentToFill, controlName);
                }
                else
                {
                    // A frame with no nested frames that is not a frame element aborts the whole
                    // search.
                    throw new Exception("Encountered with a frameset, which does not contain nor another frameset nor a frame!");
                }

                if (found)
                {
                    break;
                }
            }

            // Falls back to inputs in the top-level document when no frame produced a result.
            if (!found)
            {
                found = FillInputs(framedDocumentToFill, controlName);
            }

            return found;
        }


        public static bool FireEventOnZipCode(IHTMLDocument2 framedDocumentToFill, string controlName)
        {
            var found = false;

            foreach (var frameElement in (mshtml.IHTMLElementCollection)framedDocumentToFill.all.tags("FRAME"))
            {
                IHTMLDocument2 currentAtomicDocumentToFill = GetInnerDocumentFromFrameElement((IHTMLElement)frameElement);
                // The injected button calls onChangeZipcode inside a try block, so clicking it
                // runs the frame's own script in that frame's context, and a missing function is
                // ignored. Every call appends another button, and the click goes to the first
                // element with that name.
                currentAtomicDocumentToFill.body.insertAdjacentHTML("beforeEnd", "<div style='width:0; height:0; visibility:hidden;'><input type=button name='ZIPCODEFAKE' style='width:0; height:0; visibility:hidden;' onClick='try{onChangeZipcode();}catch(exception){}'></div>");
                IHTMLElementCollection elements = ((IHTMLDocument3)currentAtomicDocumentToFill).getElementsByName("ZIPCODEFAKE");
                if (elements.length > 0)
                {
                    ((IHTMLElement)elements.item("ZIPCODEFAKE", 0)).click();
                }

                var nestedFramesLength = currentAtomicDocumentToFill.frames.length;

                // Recursion only descends into frames that contain frames, and found takes its
                // value only from these nested calls.
                if (nestedFramesLength > 0)
                {
                    found = FireEventOnZipCode(currentAtomicDocumentToFill, controlName);
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Fires onchange on a select element. For any other element type the cast yields null and
        /// the call throws.
        /// </summary>
        private static void executeOnChangeHandler(IHTMLElement element)
        {
            IHTMLDocument4 iDoc = element.document as IHTMLDocument4;
            object variant = null;
            object eventObj = iDoc.CreateEventObject(ref variant);
            ((object)element as HTMLSelectElement).FireEvent("onchange", ref eventObj);
        }
    }
}

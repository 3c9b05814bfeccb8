/*
 * Contract for objects that refresh a dictionary chosen by its name.
 */
using System;

namespace ValnoLia.Documents.UI.Dictionaries
{
    public interface IDictionaryUpdater
    {
        void UpdateDictionary(String DictionaryName);
    }
}

/*
 * Contract for a template editor that holds a TemplateDocument, loads, imports, saves and
 * validates it, and raises loaded and critical-error events.
 */
using System;

namespace ValnoLia.Client.CRM.TemplateEditor
{
    interface ITemplateEditor
    {
        TemplateDocument Document { get; set; }
        void OnLoadDocument();
        void OnImportExternalFile();
        void OnSaveDocument();
        Boolean OnValidate();

        event EventHandler DocumentLoaded;
        event EventHandler CriticalErrorOccured;
    }
}

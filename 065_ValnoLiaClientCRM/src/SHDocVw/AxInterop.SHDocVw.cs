/*
 * COM interop options for running an OLE command: default behaviour, prompt the user, do not
 * prompt, or show help; the TypeIdentifier attribute ties the enum to its COM type.
 */
using System.Runtime.InteropServices;
 
namespace SHDocVw
{
    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDEXECOPT")]
    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_SHOWHELP = 3
    }
}

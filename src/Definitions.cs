/*
 * Lists the code model element kinds that XFcm formats with the type-signature formatter; every
 * other kind gets the function formatter. Namespaces are not among them.
 */
using SyvoRix.VS10X.Common;
using EnvDTE;
using System.Collections.Generic;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    internal static class Definitions
    {
        public static HashSet<vsCMElement> ClassCodeElementKinds = new HashSet<vsCMElement>
            {
                vsCMElement.vsCMElementClass,
                vsCMElement.vsCMElementInterface,
                vsCMElement.vsCMElementModule,
                vsCMElement.vsCMElementStruct,
                vsCMElement.vsCMElementEnum
            };
    }
}

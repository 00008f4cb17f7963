/*
 * Enumerations for definition kinds, source languages and code item kinds; Unsupported and NotSet
 * are the fallback members of the last two.
 */
namespace SyvoRix.VS10X.EditorViewEnhancer
{
    public enum DefinitionClassification
    {
        ClassDef,
        MethodDef
    };


    public enum XFcmLanguage
    {
        CSharp,
        VBasic,
        Unsupported
    };

    public enum XFcmItemKind
    {
        Namespace,
        Class,
        Interface,
        Struct,
        Enum,
        Function,
        Property,
        Event,
        NotSet
    };
}

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    using System.Collections.Generic;
    using EnvDTE;
    using EnvDTE80;

    /// <summary>
    /// Formats a code element's declaration header in the file's language from the code model:
    /// the kind keyword and the name, and for members also the parameters and the type.
    /// </summary>
    public class Decorator
    {
        /// <summary>
        /// Any kind not matched below, including a plain class, falls back to the class keyword.
        /// </summary>
        public string FormatAsClassKind(CodeElement codeElement, bool isVb)
        {
            string keyword;
            switch (codeElement.Kind)
            {
                case vsCMElement.vsCMElementInterface:
                    keyword = isVb ? "Interface" : "interface";
                    break;

                case vsCMElement.vsCMElementStruct:
                    keyword = isVb ? "Structure" : "struct";
                    break;

                case vsCMElement.vsCMElementEnum:
                    keyword = isVb ? "Enum" : "enum";
                    break;

                case vsCMElement.vsCMElementModule:
                    // Module has no C# counterpart, so the Visual Basic keyword is used whichever
                    // language is asked for.
                    keyword = "Module";
                    break;

                default:
                    keyword = isVb ? "Class" : "class";
                    break;
            }
            return keyword + " " + codeElement.Name;
        }

        public string FormatAsFunctionKind(CodeElement codeElement, bool isVb)
        {
            var name = codeElement.Name;
            switch (codeElement.Kind)
            {
                case vsCMElement.vsCMElementFunction:
                    var codeFunction = (CodeFunction)codeElement;
                    var parameters = _FormatParameters(codeFunction.Parameters, isVb);
                    var isConstructor = codeFunction.FunctionKind == vsCMFunction.vsCMFunctionConstructor;
                    // A null return type counts as void. In Visual Basic, constructors and void
                    // methods both become Sub, and the rest become Function with an As clause.
                    var isVoid = codeFunction.Type == null || codeFunction.Type.TypeKind == vsCMTypeRef.vsCMTypeRefVoid;
                    if (isVb)
                        return isConstructor || isVoid
                            ? "Sub " + name + parameters
                            : "Function " + name + parameters + " As " + codeFunction.Type.AsString;
                    // C# constructors carry no return type. For example, "Foo(int x)" for a
                    // constructor, but "string Foo(int x)" for a method.
                    return isConstructor ? name + parameters : codeFunction.Type.AsString + " " + name + parameters;

                case vsCMElement.vsCMElementProperty:
                    var propertyType = ((CodeProperty)codeElement).Type.AsString;
                    return isVb ? "Property " + name + " As " + propertyType : propertyType + " " + name;

                case vsCMElement.vsCMElementEvent:
                    var eventType = ((CodeEvent)codeElement).Type.AsString;
                    // In C# the event keyword comes before the type, as in "event EventHandler
                    // Changed".
                    return isVb ? "Event " + name + " As " + eventType : "event " + eventType + " " + name;

                case vsCMElement.vsCMElementNamespace:
                    return (isVb ? "Namespace " : "namespace ") + name;

                // Other kinds get only their bare name, with no keyword or type.
                default:
                    return name;
            }
        }

        /// <summary>
        /// "(Type name, ...)" in C#, "(name As Type, ...)" in Visual Basic.
        /// </summary>
        private string _FormatParameters(CodeElements parameters, bool isVb)
        {
            var list = new List<string>();
            foreach (CodeParameter parameter in parameters)
            {
                var type = parameter.Type.AsString;
                list.Add(isVb ? parameter.Name + " As " + type : type + " " + parameter.Name);
            }
            // A method with no parameters still yields "()".
            return "(" + string.Join(", ", list) + ")";
        }
    }
}

using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
 /// <summary>
 /// Names the native source location (file, line, function) that raised an exception.
 /// </summary>
 internal class FunctionIdProxy
   {
     internal FunctionIdProxy(string file, int line, string function)
     {
       File = file;
       Line = line;
       Function = function;
     }

     internal string File { get; }

     internal int Line { get; }

     internal string Function { get; }
   }

 /// <summary>
 /// Thrown when a null proxy reaches a converter that may not pass null to native code; ParamName
 /// is the argument's name.
 /// </summary>
 internal class ArgumentNullExceptionProxy : ArgumentNullException
   {
     internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message) : base(argName, message)
     {
       FunctionId = functionId;
     }

     internal FunctionIdProxy FunctionId { get; }
   }
}

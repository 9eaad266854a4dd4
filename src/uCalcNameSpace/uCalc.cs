/*
 * Exposes a native expression engine in uCalc32.dll to C#. The code declares cdecl P/Invoke entry
 * points, then wraps them as instance methods on uCalc and its nested ParsedExpr, Item, Callback
 * and DataType classes. Each wrapper keeps one native handle field, casts it to void* and passes
 * it as the first argument of every call. Calls that yield another native object wrap the returned
 * pointer in a new nested-class instance and hand it back through a ref parameter. String results
 * arrive as IntPtr and are copied into managed strings with Marshal.PtrToStringAnsi. Copy
 * constructors and op_Assign copy only the handle, so several wrappers can point at one native
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace uCalcNameSpace {
	public partial class uCalc
	{

		/// <summary>
		/// Parsed-expression imports begin here; each takes the ExprHandle of a ParsedExpr, and the
		/// double result is handed back unchanged by ParsedExpr.Evaluate.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "Evaluate")]
		private static extern unsafe double Evaluate_(void* ExprHandle);

		/// <summary>
		/// Same input as Evaluate_, but the native side returns a 32-bit integer instead of a
		/// double.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "EvaluateInt32")]
		private static extern unsafe int EvaluateInt32_(void* ExprHandle);

		/// <summary>
		/// Declared to return IntPtr rather than string, so the marshaller does not take ownership
		/// of or free the native buffer; EvaluateStr copies the text into a managed string instead.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "EvaluateStr")]
		private static extern unsafe IntPtr EvaluateStr_(void* ExprHandle);

		/// <summary>
		/// The raw pointer is returned to the caller as is; the caller must know what it points to.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "EvaluateVoid")]
		private static extern unsafe void* EvaluateVoid_(void* ExprHandle);

		/// <summary>
		/// Returns nothing to managed code; Execute calls it and discards no result.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "Execute")]
		private static extern unsafe void Execute_(void* ExprHandle);

		/// <summary>
		/// Frees nothing on the managed side; ParsedExpr.Release calls this and then zeroes
		/// ExprHandle, while ReleaseExpr alone leaves the field holding the old value.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "ReleaseExpr")]
		private static extern unsafe void ReleaseExpr_(void* ExprHandle);

		/// <summary>
		/// All four handle-returning imports take a single void*, so each needs a distinct C# name;
		/// the _Overload_ suffix in both the method and its entry point keeps them apart.
		/// </summary>
		[DllImport("uCalc32.dll",
			CallingConvention = CallingConvention.Cdecl,
			CharSet = CharSet.Ansi,
			EntryPoint = "Handle_Overload_ParsedExpr")]
		private static extern unsafe void* Handle_Overload_ParsedExpr_(void* ExprHandle);

		/// <summary>
		/// Item imports begin here; each takes the ItemHandle of an Item as its first argument.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ElementCount")]
		private static extern unsafe int ElementCount_(void* ItemHandle);

		/// <summary>
		/// Returns an int rather than a bool; Item.IsProperty converts it by testing for nonzero.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "IsProperty")]
		private static extern unsafe int IsProperty_(void* ItemHandle, ItemIsEnum ItemProperty);

		/// <summary>
		/// Name_Overload_DataType_ has the same void* signature, which is why both carry a suffix
		/// in their C# and native names.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Name_Overload_Item")]
		private static extern unsafe IntPtr Name_Overload_Item_(void* ItemHandle);

		/// <summary>
		/// Takes only an item handle, unlike Precedence_Overload_uCalc_, which compares two
		/// operator strings on an instance.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Precedence_Overload_Item")]
		private static extern unsafe int Precedence_Overload_Item_(void* ItemHandle);

		/// <summary>
		/// Item.Release calls this and then zeroes ItemHandle; ReleaseItem on its own leaves the
		/// field unchanged.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReleaseItem")]
		private static extern unsafe void ReleaseItem_(void* ItemHandle);

		/// <summary>
		/// LPStr is used for string parameters throughout, so the native side receives a
		/// null-terminated ANSI string.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Rename")]
		private static extern unsafe void Rename_(void* ItemHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string NewName);

		/// <summary>
		/// Returns a native string pointer that Item.ReplacementText copies with PtrToStringAnsi.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReplacementText")]
		private static extern unsafe IntPtr ReplacementText_(void* ItemHandle);

		/// <summary>
		/// Same signature as SetVariableValueDbl_; only the entry point name differs, so the two
		/// setters can be told apart only by the native code.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValue")]
		private static extern unsafe void SetVariableValue_(void* ItemHandle, double Value);

		/// <summary>
		/// The value travels as text, so the native side receives a string whatever the variable's
		/// type.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueAny")]
		private static extern unsafe void SetVariableValueAny_(void* ItemHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Value);

		/// <summary>
		/// Takes sbyte, so only -128 to 127 fit; a byte value such as 200 must be cast first and
		/// arrives as -56.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueByte")]
		private static extern unsafe void SetVariableValueByte_(void* ItemHandle, sbyte Value);

		/// <summary>
		/// 16-bit signed range, -32768 to 32767.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueInt16")]
		private static extern unsafe void SetVariableValueInt16_(void* ItemHandle, Int16 Value);

		/// <summary>
		/// 32-bit signed integer passed by value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueInt32")]
		private static extern unsafe void SetVariableValueInt32_(void* ItemHandle, Int32 Value);

		/// <summary>
		/// 64-bit signed integer passed by value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueInt64")]
		private static extern unsafe void SetVariableValueInt64_(void* ItemHandle, Int64 Value);

		/// <summary>
		/// Single-precision value; a double given to the wrapper must be narrowed by the caller.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueSng")]
		private static extern unsafe void SetVariableValueSng_(void* ItemHandle, Single Value);

		/// <summary>
		/// Double-precision setter, matching the ValueDbl_ getter.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueDbl")]
		private static extern unsafe void SetVariableValueDbl_(void* ItemHandle, double Value);

		/// <summary>
		/// The string is marshalled as a null-terminated ANSI copy for the duration of the call.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueStr")]
		private static extern unsafe void SetVariableValueStr_(void* ItemHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Value);

		/// <summary>
		/// Has the same (void*, void*) signature as SetVariableValueByPtr_; the two differ only in
		/// entry point.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValuePtr")]
		private static extern unsafe void SetVariableValuePtr_(void* ItemHandle, void* Value);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetVariableValueByPtr")]
		private static extern unsafe void SetVariableValueByPtr_(void* ItemHandle, void* Value);
		
		/// <summary>
		/// Returns a native string pointer; Item.Text copies it into a managed string.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Text")]
		private static extern unsafe IntPtr Text_(void* ItemHandle);

		/// <summary>
		/// Same signature as ValueDbl_; both return a double for an item handle.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Value")]
		private static extern unsafe double Value_(void* ItemHandle);

		/// <summary>
		/// Signed 8-bit result, so values come back in the range -128 to 127.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueByte")]
		private static extern unsafe sbyte ValueByte_(void* ItemHandle);

		/// <summary>
		/// Signed 16-bit result.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueInt16")]
		private static extern unsafe Int16 ValueInt16_(void* ItemHandle);

		/// <summary>
		/// Signed 32-bit result.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueInt32")]
		private static extern unsafe Int32 ValueInt32_(void* ItemHandle);

		/// <summary>
		/// Signed 64-bit result.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueInt64")]
		private static extern unsafe Int64 ValueInt64_(void* ItemHandle);

		/// <summary>
		/// Single-precision result.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueSng")]
		private static extern unsafe Single ValueSng_(void* ItemHandle);

		/// <summary>
		/// Double-precision result, paired with SetVariableValueDbl_.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueDbl")]
		private static extern unsafe double ValueDbl_(void* ItemHandle);

		/// <summary>
		/// Returned as IntPtr so Item.ValueStr can copy the text without the marshaller freeing the
		/// native buffer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueStr")]
		private static extern unsafe IntPtr ValueStr_(void* ItemHandle);

		/// <summary>
		/// ValuePtr_ and ValueAddr_ share the same signature and both return a raw pointer; the
		/// wrappers pass either one through untouched.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValuePtr")]
		private static extern unsafe void* ValuePtr_(void* ItemHandle);

		/// <summary>
		/// The returned address is not pinned or tracked by managed code.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueAddr")]
		private static extern unsafe void* ValueAddr_(void* ItemHandle);

		/// <summary>
		/// Item counterpart of the other Handle_Overload_ imports.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Handle_Overload_Item")]
		private static extern unsafe void* Handle_Overload_Item_(void* ItemHandle);

		/// <summary>
		/// Callback imports begin here; each takes the ExprPartHandle of a Callback plus, for the
		/// Arg family, an Int32 argument index.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Arg")]
		private static extern unsafe double Arg_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Gives the count that callers can use to bound the Index passed to the Arg family.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgCount")]
		private static extern unsafe Int32 ArgCount_(void* ExprPartHandle);

		/// <summary>
		/// Returns a raw pointer for the argument at Index; nothing on the managed side checks the
		/// index.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgAddr")]
		private static extern unsafe void* ArgAddr_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Reads the indexed argument as a 32-bit integer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgInt32")]
		private static extern unsafe Int32 ArgInt32_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Reads the indexed argument as a 64-bit integer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgInt64")]
		private static extern unsafe Int64 ArgInt64_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Reads the indexed argument as a raw pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgPtr")]
		private static extern unsafe void* ArgPtr_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Returned as IntPtr and copied by Callback.ArgStr with PtrToStringAnsi.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgStr")]
		private static extern unsafe IntPtr ArgStr_(void* ExprPartHandle, Int32 Index);

		/// <summary>
		/// Return imports send a result back through the callback handle rather than through a C#
		/// return value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Return")]
		private static extern unsafe void Return_(void* ExprPartHandle, double Value);

		/// <summary>
		/// Integer variant of Return_.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReturnInt32")]
		private static extern unsafe void ReturnInt32_(void* ExprPartHandle, Int32 Value);

		/// <summary>
		/// 64-bit integer variant of Return_.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReturnInt64")]
		private static extern unsafe void ReturnInt64_(void* ExprPartHandle, Int64 Value);

		/// <summary>
		/// Pointer variant of Return_; the pointer is passed unchanged.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReturnPtr")]
		private static extern unsafe void ReturnPtr_(void* ExprPartHandle, void* Value);

		/// <summary>
		/// The string is copied to an ANSI buffer for the duration of the call.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReturnStr")]
		private static extern unsafe void ReturnStr_(void* ExprPartHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Value);

		/// <summary>
		/// Its Int32 result is passed straight back by Callback.ErrorRaise.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorRaise")]
		private static extern unsafe Int32 ErrorRaise_(void* ExprPartHandle, ErrorNumberEnum ErrNumber);

		/// <summary>
		/// Same as ErrorRaise_ but carries a message string instead of an ErrorNumberEnum value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorRaiseMessage")]
		private static extern unsafe Int32 ErrorRaiseMessage_(void* ExprPartHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string ErrMessage);

		/// <summary>
		/// Callback counterpart of the other Handle_Overload_ imports.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Handle_Overload_Callback")]
		private static extern unsafe void* Handle_Overload_Callback_(void* ExprPartHandle);

		/// <summary>
		/// DataType imports begin here; each takes the DataTypeHandle of a DataType first.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "AllocArray")]
		private static extern unsafe void* AllocArray_(void* DataTypeHandle, Int32 ArraySize);

		/// <summary>
		/// Takes a value pointer and returns a new pointer; both are raw and untracked on the
		/// managed side.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "AllocByPtr")]
		private static extern unsafe void* AllocByPtr_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// The initial value travels as text; DataType.AllocScalar() passes an empty string when
		/// none is given.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "AllocScalar")]
		private static extern unsafe void* AllocScalar_(void* DataTypeHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Value);

		/// <summary>
		/// Returns the size as an Int32.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ByteSize")]
		private static extern unsafe Int32 ByteSize_(void* DataTypeHandle);

		/// <summary>
		/// Returns the result already typed as BuiltInTypesEnum.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Index")]
		private static extern unsafe BuiltInTypesEnum Index_(void* DataTypeHandle);

		/// <summary>
		/// Distinct name needed because Name_Overload_Item_ has the same void* signature.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Name_Overload_DataType")]
		private static extern unsafe IntPtr Name_Overload_DataType_(void* DataTypeHandle);

		/// <summary>
		/// Receives the type handle and a value pointer; no managed bookkeeping records which
		/// pointers were allocated.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReleaseArray")]
		private static extern unsafe void ReleaseArray_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// Scalar counterpart of ReleaseArray_ with the same arguments.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReleaseScalar")]
		private static extern unsafe void ReleaseScalar_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// Array variant taking the type handle and a value pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ResetArray")]
		private static extern unsafe void ResetArray_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// Scalar variant taking the type handle and a value pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ResetScalar")]
		private static extern unsafe void ResetScalar_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// Argument order is type handle, destination, source, index; swapping Destination and
		/// Source would copy in the other direction.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetArray")]
		private static extern unsafe void SetArray_(void* DataTypeHandle, void* Destination, void* Source, Int32 Index);

		/// <summary>
		/// Same order as SetArray_ without the index: destination first, then source.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetScalar")]
		private static extern unsafe void SetScalar_(void* DataTypeHandle, void* Destination, void* Source);

		/// <summary>
		/// Takes two value pointers of this data type.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SwapScalarValues")]
		private static extern unsafe void SwapScalarValues_(void* DataTypeHandle, void* ValuePtrA, void* ValuePtrB);

		/// <summary>
		/// ToString_ has two imports, one taking a value pointer and one taking a string; both
		/// return text as IntPtr.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ToString_Overload_DataType_ByPtr")]
		private static extern unsafe IntPtr ToString_Overload_DataType_ByPtr_(void* DataTypeHandle, void* ValuePtr);

		/// <summary>
		/// String-input form, reached through DataType.ToString(string).
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ToString_Overload_DataType_ByStr")]
		private static extern unsafe IntPtr ToString_Overload_DataType_ByStr_(void* DataTypeHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Value);

		/// <summary>
		/// DataType counterpart of the other Handle_Overload_ imports.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Handle_Overload_DataType")]
		private static extern unsafe void* Handle_Overload_DataType_(void* DataTypeHandle);
		
		/// <summary>
		/// Instance-level imports begin here; each takes uCalcHandle first.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorExpression")]
		private static extern unsafe IntPtr ErrorExpression_(void* uCalcHandle);

		/// <summary>
		/// Returns the error position as an Int32.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorLocation")]
		private static extern unsafe Int32 ErrorLocation_(void* uCalcHandle);

		/// <summary>
		/// Takes an error number and returns a native message string for it.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorMessage")]
		private static extern unsafe IntPtr ErrorMessage_(void* uCalcHandle, ErrorNumberEnum Index);

		/// <summary>
		/// Returns the current error number already typed as ErrorNumberEnum.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorNumber")]
		private static extern unsafe ErrorNumberEnum ErrorNumber_(void* uCalcHandle);

		/// <summary>
		/// Passes an ErrorHandlerResponseEnum value to the instance and returns nothing.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorResponse")]
		private static extern unsafe void ErrorResponse_(void* uCalcHandle, ErrorHandlerResponseEnum Response);

		/// <summary>
		/// Returns the error symbol as a native string pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorSymbol")]
		private static extern unsafe IntPtr ErrorSymbol_(void* uCalcHandle);

		/// <summary>
		/// Passes an expression string to the instance; returns nothing.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ErrorSetExpression")]
		private static extern unsafe void ErrorSetExpression_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression);

		/// <summary>
		/// Expression is converted to ANSI, so characters outside the system code page are replaced
		/// during marshalling.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Eval")]
		private static extern unsafe double Eval_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression);

		/// <summary>
		/// Like Eval_ but returns text as IntPtr, copied by EvalStr.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "EvalStr")]
		private static extern unsafe IntPtr EvalStr_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression);

		/// <summary>
		/// Returns the expanded text as a native string pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Expand")]
		private static extern unsafe IntPtr Expand_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression);

		/// <summary>
		/// Takes two strings; ExpandSteps(string) passes an empty Separator.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ExpandSteps")]
		private static extern unsafe IntPtr ExpandSteps_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Separator);

		/// <summary>
		/// The FPEnv imports take the instance handle plus an Int32 set of exceptions or a single
		/// FPEnvExceptionEnum value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvClearException")]
		private static extern unsafe Int32 FPEnvClearException_(void* uCalcHandle, Int32 Exceptions);

		/// <summary>
		/// Returns the current exception mask as an Int32.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvGetExceptionMask")]
		private static extern unsafe Int32 FPEnvGetExceptionMask_(void* uCalcHandle);

		/// <summary>
		/// Takes one FPEnvExceptionEnum value, unlike the mask imports, which take an Int32.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvRaiseException")]
		private static extern unsafe Int32 FPEnvRaiseException_(void* uCalcHandle, FPEnvExceptionEnum Exception);

		/// <summary>
		/// Returns the rounding direction typed as FPEnvRoundingEnum.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvGetRounding")]
		private static extern unsafe FPEnvRoundingEnum FPEnvGetRounding_(void* uCalcHandle);

		/// <summary>
		/// Mask and unmask are separate imports with the same (handle, Int32) signature.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvSetExceptionMask")]
		private static extern unsafe void FPEnvSetExceptionMask_(void* uCalcHandle, Int32 Exceptions);

		/// <summary>
		/// Counterpart of FPEnvSetExceptionMask_ with the same arguments.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvSetExceptionUnMask")]
		private static extern unsafe void FPEnvSetExceptionUnMask_(void* uCalcHandle, Int32 Exceptions);

		/// <summary>
		/// Returns an Int32 status that FPEnvSetRounding passes back.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvSetRounding")]
		private static extern unsafe Int32 FPEnvSetRounding_(void* uCalcHandle, FPEnvRoundingEnum Direction);

		/// <summary>
		/// Takes a single FPEnvExceptionEnum value, not an Int32 set.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "FPEnvToggleExceptionMask")]
		private static extern unsafe void FPEnvToggleExceptionMask_(void* uCalcHandle, FPEnvExceptionEnum Exception);

		/// <summary>
		/// Always takes five Int32 values; the shorter License overloads and constructors fill
		/// unused ones with 0.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "License")]
		private static extern unsafe Int32 License_(void* uCalcHandle, LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3, Int32 L4, Int32 L5);

		/// <summary>
		/// Returns a count for the instance, used alongside NamespaceChild.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NamespaceChildCount")]
		private static extern unsafe Int32 NamespaceChildCount_(void* uCalcHandle);

		/// <summary>
		/// Returns a count for the instance, used alongside NamespaceSymbol.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NamespaceSymbolCount")]
		private static extern unsafe Int32 NamespaceSymbolCount_(void* uCalcHandle);

		/// <summary>
		/// Compares two operator strings; Precedence(string) passes an empty second operator.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Precedence_Overload_uCalc")]
		private static extern unsafe Int32 Precedence_Overload_uCalc_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Operator1, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Operator2);

		/// <summary>
		/// Always takes four ItemIsEnum values and returns an Int64; the shorter Properties
		/// overloads pad with ItemIsEnum.None.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Properties")]
		private static extern unsafe Int64 Properties_(void* uCalcHandle, ItemIsEnum p1, ItemIsEnum p2, ItemIsEnum p3, ItemIsEnum p4);

		/// <summary>
		/// ReleaseuCalc calls this without touching uCalcHandle; Release also zeroes the field.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ReleaseuCalc")]
		private static extern unsafe void ReleaseuCalc_(void* uCalcHandle);

		/// <summary>
		/// Takes only the instance handle and returns nothing.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ResetOutput")]
		private static extern unsafe void ResetOutput_(void* uCalcHandle);

		/// <summary>
		/// Takes a raw value pointer plus a data type name and returns the value as text.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ValueAt")]
		private static extern unsafe IntPtr ValueAt_(void* uCalcHandle, void* ValuePtr, [In, Out, MarshalAs(UnmanagedType.LPStr)] string DataType);

		/// <summary>
		/// Instance counterpart of the other Handle_Overload_ imports.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Handle_Overload_uCalc")]
		private static extern unsafe void* Handle_Overload_uCalc_(void* uCalcHandle);
        /// <summary>
        /// Adds the delegate to the static Addresses list and returns it unchanged, so the list
        /// holds a reference that keeps the garbage collector from reclaiming a delegate that
        /// native code may still call. DefineFunction, DefineOperator, SetOutput and
        /// AddErrorHandler pass their delegate straight through without calling this, so callers
        /// must pin their own. Repeated calls with the same delegate add duplicate entries.
        /// </summary>
        public static uCalcDelegate PinAddr(uCalcDelegate Address)
        {
            Addresses.Add(Address);
            return Address;
        }
        /// <summary>
        /// Static and shared by every uCalc instance; nothing in this code removes entries, so each
        /// pinned delegate stays alive for the life of the process. List&lt;T&gt; is not
        /// synchronized, so concurrent PinAddr calls need outside locking.
        /// </summary>
        public static List<uCalcDelegate> Addresses = new List<uCalcDelegate>();
		/// <summary>
		/// Every method of this shape builds a new Item around the native result and overwrites e;
		/// the Item previously held in e is not released.
		/// </summary>
		public unsafe void AddErrorHandler(ref uCalc.Item e, uCalcDelegate ErrorHandlerAddress, Int32 Position)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(AddErrorHandler_((void*)(uCalcHandle), ErrorHandlerAddress, Position));
			e = temp;
		}
		/// <summary>
		/// Passes Position 0 when none is given.
		/// </summary>
		public unsafe void AddErrorHandler(ref uCalc.Item e, uCalcDelegate ErrorHandlerAddress)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(AddErrorHandler_((void*)(uCalcHandle), ErrorHandlerAddress, 0));
			e = temp;
		}
		/// <summary>
		/// Wraps the native result in a new DataType and stores it in e.
		/// </summary>
		public unsafe void DataTypeOfIndex(ref uCalc.DataType e, BuiltInTypesEnum Index)
		{
			uCalc.DataType temp = null;
			temp = new uCalc.DataType(DataTypeOfIndex_((void*)(uCalcHandle), Index));
			e = temp;
		}
		/// <summary>
		/// Address and ExistingItem are raw pointers passed through unchanged; the shorter
		/// overloads pass null for whichever is left out.
		/// </summary>
		public unsafe void Define(ref uCalc.Item e, string Expression, void* Address, void* ExistingItem)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(Define_((void*)(uCalcHandle), Expression, Address, ExistingItem));
			e = temp;
		}
		/// <summary>
		/// ExistingItem defaults to null.
		/// </summary>
		public unsafe void Define(ref uCalc.Item e, string Expression, void* Address)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(Define_((void*)(uCalcHandle), Expression, Address, null));
			e = temp;
		}
		/// <summary>
		/// Both Address and ExistingItem default to null.
		/// </summary>
		public unsafe void Define(ref uCalc.Item e, string Expression)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(Define_((void*)(uCalcHandle), Expression, null, null));
			e = temp;
		}
		/// <summary>
		/// VariableAddress is passed through unchanged; the overload below passes null.
		/// </summary>
		public unsafe void DefineConstant(ref uCalc.Item e, string Definition, void* VariableAddress)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineConstant_((void*)(uCalcHandle), Definition, VariableAddress));
			e = temp;
		}
		/// <summary>
		/// VariableAddress defaults to null.
		/// </summary>
		public unsafe void DefineConstant(ref uCalc.Item e, string Definition)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineConstant_((void*)(uCalcHandle), Definition, null));
			e = temp;
		}
		/// <summary>
		/// TypeSize and the eleven function pointers are forwarded in exactly this order, so
		/// swapping any two arguments would hand the native side the wrong routine for that slot.
		/// </summary>
		public unsafe void DefineDataType(ref uCalc.Item e, Int32 TypeSize, void* AllocArrayValue, void* AllocScalar, void* AllocScalarByPtr, void* DeleteArray, void* DeleteScalar, void* ResetScalar, void* ResetArray, void* SetValueArray, void* SetValueScalar, void* SwapValues, void* ToString)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineDataType_((void*)(uCalcHandle), TypeSize, AllocArrayValue, AllocScalar, AllocScalarByPtr, DeleteArray, DeleteScalar, ResetScalar, ResetArray, SetValueArray, SetValueScalar, SwapValues, ToString));
			e = temp;
		}
		/// <summary>
		/// The delegate is marshalled to a function pointer for native use; pin it with PinAddr so
		/// it is not collected while native code can still call it.
		/// </summary>
		public unsafe void DefineFunction(ref uCalc.Item e, string Definition, uCalcDelegate FunctionAddress)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineFunction_((void*)(uCalcHandle), Definition, FunctionAddress));
			e = temp;
		}
		/// <summary>
		/// Passes a null callback.
		/// </summary>
		public unsafe void DefineFunction(ref uCalc.Item e, string Definition)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineFunction_((void*)(uCalcHandle), Definition, null));
			e = temp;
		}
		/// <summary>
		/// Precedence and Grouping are forwarded as given; the shorter overloads default Grouping
		/// to GroupingEnum.Left and the callback to null.
		/// </summary>
		public unsafe void DefineOperator(ref uCalc.Item e, string Definition, Int32 iPrecedence, GroupingEnum Grouping, uCalcDelegate FunctionAddress)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineOperator_((void*)(uCalcHandle), Definition, iPrecedence, Grouping, FunctionAddress));
			e = temp;
		}
		/// <summary>
		/// Callback defaults to null.
		/// </summary>
		public unsafe void DefineOperator(ref uCalc.Item e, string Definition, Int32 iPrecedence, GroupingEnum Grouping)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineOperator_((void*)(uCalcHandle), Definition, iPrecedence, Grouping, null));
			e = temp;
		}
		/// <summary>
		/// Grouping defaults to GroupingEnum.Left and the callback to null.
		/// </summary>
		public unsafe void DefineOperator(ref uCalc.Item e, string Definition, Int32 iPrecedence)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineOperator_((void*)(uCalcHandle), Definition, iPrecedence, GroupingEnum.Left, null));
			e = temp;
		}
		/// <summary>
		/// Wraps the native result for the definition string in a new Item.
		/// </summary>
		public unsafe void DefineSyntax(ref uCalc.Item e, string Definition)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineSyntax_((void*)(uCalcHandle), Definition));
			e = temp;
		}
		/// <summary>
		/// ItemHandle is a raw pointer passed through; the overload below passes null.
		/// </summary>
		public unsafe void DefineTransform(ref uCalc.Item e, string FromExpr, string ToExpr, void* ItemHandle)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineTransform_((void*)(uCalcHandle), FromExpr, ToExpr, ItemHandle));
			e = temp;
		}
		/// <summary>
		/// ItemHandle defaults to null.
		/// </summary>
		public unsafe void DefineTransform(ref uCalc.Item e, string FromExpr, string ToExpr)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineTransform_((void*)(uCalcHandle), FromExpr, ToExpr, null));
			e = temp;
		}
		/// <summary>
		/// VariableAddress is passed through unchanged; the overload below passes null.
		/// </summary>
		public unsafe void DefineVariable(ref uCalc.Item e, string Definition, void* VariableAddress)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineVariable_((void*)(uCalcHandle), Definition, VariableAddress));
			e = temp;
		}
		/// <summary>
		/// VariableAddress defaults to null.
		/// </summary>
		public unsafe void DefineVariable(ref uCalc.Item e, string Definition)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(DefineVariable_((void*)(uCalcHandle), Definition, null));
			e = temp;
		}
		/// <summary>
		/// PtrToStringAnsi copies up to the first null byte and returns null if the native pointer
		/// is zero; the native buffer is not freed here.
		/// </summary>
		public unsafe string ErrorExpression()
		{
			string temp = Marshal.PtrToStringAnsi(ErrorExpression_((void*)(uCalcHandle)));
			return temp;
		}
		/// <summary>
		/// Returns the native position value unchanged.
		/// </summary>
		public unsafe Int32 ErrorLocation()
		{
			Int32 temp = ErrorLocation_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Looks up a message for the error number given, not necessarily the current one.
		/// </summary>
		public unsafe string ErrorMessage(ErrorNumberEnum Index)
		{
			string temp = Marshal.PtrToStringAnsi(ErrorMessage_((void*)(uCalcHandle), Index));
			return temp;
		}
		/// <summary>
		/// Passes ErrorNumberEnum.InternalError rather than the value of ErrorNumber(), so the
		/// message returned is for that fixed number.
		/// </summary>
		public unsafe string ErrorMessage()
		{
			string temp = Marshal.PtrToStringAnsi(ErrorMessage_((void*)(uCalcHandle), ErrorNumberEnum.InternalError));
			return temp;
		}
		/// <summary>
		/// Returns the native error number unchanged.
		/// </summary>
		public unsafe ErrorNumberEnum ErrorNumber()
		{
			ErrorNumberEnum temp = ErrorNumber_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Forwards the response value and returns nothing.
		/// </summary>
		public unsafe void ErrorResponse(ErrorHandlerResponseEnum Response)
		{
			ErrorResponse_((void*)(uCalcHandle), Response);
		}
		/// <summary>
		/// Copies the native string; returns null if the native pointer is zero.
		/// </summary>
		public unsafe string ErrorSymbol()
		{
			string temp = Marshal.PtrToStringAnsi(ErrorSymbol_((void*)(uCalcHandle)));
			return temp;
		}
		/// <summary>
		/// Forwards the expression string as an ANSI copy.
		/// </summary>
		public unsafe void ErrorSetExpression(string Expression)
		{
			ErrorSetExpression_((void*)(uCalcHandle), Expression);
		}
		/// <summary>
		/// The expression is sent as an ANSI string and the double result is returned unchanged.
		/// </summary>
		public unsafe double Eval(string Expression)
		{
			double temp = Eval_((void*)(uCalcHandle), Expression);
			return temp;
		}
		/// <summary>
		/// Same as Eval but the result is copied from a native string pointer.
		/// </summary>
		public unsafe string EvalStr(string Expression)
		{
			string temp = Marshal.PtrToStringAnsi(EvalStr_((void*)(uCalcHandle), Expression));
			return temp;
		}
		/// <summary>
		/// Copies the expanded text from the native pointer into a managed string.
		/// </summary>
		public unsafe string Expand(string Expression)
		{
			string temp = Marshal.PtrToStringAnsi(Expand_((void*)(uCalcHandle), Expression));
			return temp;
		}
		/// <summary>
		/// Both strings are marshalled as ANSI copies.
		/// </summary>
		public unsafe string ExpandSteps(string Expression, string Separator)
		{
			string temp = Marshal.PtrToStringAnsi(ExpandSteps_((void*)(uCalcHandle), Expression, Separator));
			return temp;
		}
		/// <summary>
		/// Passes an empty string as the separator.
		/// </summary>
		public unsafe string ExpandSteps(string Expression)
		{
			string temp = Marshal.PtrToStringAnsi(ExpandSteps_((void*)(uCalcHandle), Expression, ""));
			return temp;
		}
		/// <summary>
		/// Returns the native Int32 result unchanged.
		/// </summary>
		public unsafe Int32 FPEnvClearException(Int32 Exceptions)
		{
			Int32 temp = FPEnvClearException_((void*)(uCalcHandle), Exceptions);
			return temp;
		}
		/// <summary>
		/// Passes 0 as the exception set.
		/// </summary>
		public unsafe Int32 FPEnvClearException()
		{
			Int32 temp = FPEnvClearException_((void*)(uCalcHandle), 0);
			return temp;
		}
		/// <summary>
		/// Returns the mask as an Int32.
		/// </summary>
		public unsafe Int32 FPEnvGetExceptionMask()
		{
			Int32 temp = FPEnvGetExceptionMask_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Raises the single exception given and returns the native status.
		/// </summary>
		public unsafe Int32 FPEnvRaiseException(FPEnvExceptionEnum Exception)
		{
			Int32 temp = FPEnvRaiseException_((void*)(uCalcHandle), Exception);
			return temp;
		}
		/// <summary>
		/// Defaults to FPEnvExceptionEnum.ExceptionUser.
		/// </summary>
		public unsafe Int32 FPEnvRaiseException()
		{
			Int32 temp = FPEnvRaiseException_((void*)(uCalcHandle), FPEnvExceptionEnum.ExceptionUser);
			return temp;
		}
		/// <summary>
		/// Returns the rounding direction unchanged.
		/// </summary>
		public unsafe FPEnvRoundingEnum FPEnvGetRounding()
		{
			FPEnvRoundingEnum temp = FPEnvGetRounding_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Takes an Int32 set, whereas the raise and toggle methods take one FPEnvExceptionEnum
		/// value.
		/// </summary>
		public unsafe void FPEnvSetExceptionMask(Int32 Exceptions)
		{
			FPEnvSetExceptionMask_((void*)(uCalcHandle), Exceptions);
		}
		/// <summary>
		/// Counterpart of FPEnvSetExceptionMask with the same argument type.
		/// </summary>
		public unsafe void FPEnvSetExceptionUnMask(Int32 Exceptions)
		{
			FPEnvSetExceptionUnMask_((void*)(uCalcHandle), Exceptions);
		}
		/// <summary>
		/// Returns the native status unchanged.
		/// </summary>
		public unsafe Int32 FPEnvSetRounding(FPEnvRoundingEnum Direction)
		{
			Int32 temp = FPEnvSetRounding_((void*)(uCalcHandle), Direction);
			return temp;
		}
		/// <summary>
		/// Takes one FPEnvExceptionEnum value.
		/// </summary>
		public unsafe void FPEnvToggleExceptionMask(FPEnvExceptionEnum Exception)
		{
			FPEnvToggleExceptionMask_((void*)(uCalcHandle), Exception);
		}
		/// <summary>
		/// Properties is an Int64, the same type Properties(...) returns, so its result can be
		/// passed in here.
		/// </summary>
		public unsafe void GetItemOf(ref uCalc.Item e, string ItemName, Int64 Properties, Boolean SkipExpansion)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(GetItemOf_((void*)(uCalcHandle), ItemName, Properties, SkipExpansion));
			e = temp;
		}
		/// <summary>
		/// SkipExpansion defaults to false.
		/// </summary>
		public unsafe void GetItemOf(ref uCalc.Item e, string ItemName, Int64 Properties)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(GetItemOf_((void*)(uCalcHandle), ItemName, Properties, false));
			e = temp;
		}
		/// <summary>
		/// Passes 0L for Properties and false for SkipExpansion.
		/// </summary>
		public unsafe void GetItemOf(ref uCalc.Item e, string ItemName)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(GetItemOf_((void*)(uCalcHandle), ItemName, 0L, false));
			e = temp;
		}
		/// <summary>
		/// nth and DataTypeName are forwarded unchanged; the overload below passes an empty type
		/// name.
		/// </summary>
		public unsafe void GetItemOfProperty(ref uCalc.Item e, ItemIsEnum Property_, Int32 nth, string DataTypeName)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(GetItemOfProperty_((void*)(uCalcHandle), Property_, nth, DataTypeName));
			e = temp;
		}
		/// <summary>
		/// DataTypeName defaults to an empty string.
		/// </summary>
		public unsafe void GetItemOfProperty(ref uCalc.Item e, ItemIsEnum Property_, Int32 nth)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(GetItemOfProperty_((void*)(uCalcHandle), Property_, nth, ""));
			e = temp;
		}
		/// <summary>
		/// All License overloads call the same import; for example License(t, 7) sends (t, 7, 0, 0,
		/// 0, 0).
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3, Int32 L4, Int32 L5)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, L1, L2, L3, L4, L5);
			return temp;
		}
		/// <summary>
		/// L5 defaults to 0.
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3, Int32 L4)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, L1, L2, L3, L4, 0);
			return temp;
		}
		/// <summary>
		/// L4 and L5 default to 0.
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, L1, L2, L3, 0, 0);
			return temp;
		}
		/// <summary>
		/// L3 through L5 default to 0.
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, L1, L2, 0, 0, 0);
			return temp;
		}
		/// <summary>
		/// L2 through L5 default to 0.
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType, Int32 L1)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, L1, 0, 0, 0, 0);
			return temp;
		}
		/// <summary>
		/// All five values are 0.
		/// </summary>
		public unsafe Int32 License(LicenseTypeEnum LicenseType)
		{
			Int32 temp = License_((void*)(uCalcHandle), LicenseType, 0, 0, 0, 0, 0);
			return temp;
		}
		/// <summary>
		/// nth is forwarded unchanged; the overload below passes 0.
		/// </summary>
		public unsafe void NamespaceChild(ref uCalc.Item e, Int32 nth)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(NamespaceChild_((void*)(uCalcHandle), nth));
			e = temp;
		}
		/// <summary>
		/// nth defaults to 0.
		/// </summary>
		public unsafe void NamespaceChild(ref uCalc.Item e)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(NamespaceChild_((void*)(uCalcHandle), 0));
			e = temp;
		}
		/// <summary>
		/// Returns the native count unchanged.
		/// </summary>
		public unsafe Int32 NamespaceChildCount()
		{
			Int32 temp = NamespaceChildCount_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Level is forwarded unchanged; the overload below passes 0.
		/// </summary>
		public unsafe void NamespaceParent(ref uCalc.Item e, Int32 Level)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(NamespaceParent_((void*)(uCalcHandle), Level));
			e = temp;
		}
		/// <summary>
		/// Level defaults to 0.
		/// </summary>
		public unsafe void NamespaceParent(ref uCalc.Item e)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(NamespaceParent_((void*)(uCalcHandle), 0));
			e = temp;
		}
		/// <summary>
		/// Wraps the native result for index nth in a new Item.
		/// </summary>
		public unsafe void NamespaceSymbol(ref uCalc.Item e, Int32 nth)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(NamespaceSymbol_((void*)(uCalcHandle), nth));
			e = temp;
		}
		/// <summary>
		/// Returns the native count unchanged.
		/// </summary>
		public unsafe Int32 NamespaceSymbolCount()
		{
			Int32 temp = NamespaceSymbolCount_((void*)(uCalcHandle));
			return temp;
		}
		/// <summary>
		/// Stores a new ParsedExpr in e; the previous ParsedExpr in e is not released, and the new
		/// one stays allocated until Release or ReleaseExpr is called on it.
		/// </summary>
		public unsafe void Parse(ref uCalc.ParsedExpr e, string Expression, string DataType)
		{
			uCalc.ParsedExpr temp = null;
			temp = new uCalc.ParsedExpr(Parse_((void*)(uCalcHandle), Expression, DataType));
			e = temp;
		}
		/// <summary>
		/// Passes an empty DataType string.
		/// </summary>
		public unsafe void Parse(ref uCalc.ParsedExpr e, string Expression)
		{
			uCalc.ParsedExpr temp = null;
			temp = new uCalc.ParsedExpr(Parse_((void*)(uCalcHandle), Expression, ""));
			e = temp;
		}
		/// <summary>
		/// Returns the native comparison result unchanged.
		/// </summary>
		public unsafe Int32 Precedence(string Operator1, string Operator2)
		{
			Int32 temp = Precedence_Overload_uCalc_((void*)(uCalcHandle), Operator1, Operator2);
			return temp;
		}
		/// <summary>
		/// Passes an empty string as the second operator.
		/// </summary>
		public unsafe Int32 Precedence(string Operator1)
		{
			Int32 temp = Precedence_Overload_uCalc_((void*)(uCalcHandle), Operator1, "");
			return temp;
		}
		/// <summary>
		/// Packs up to four ItemIsEnum values into the Int64 that GetItemOf accepts.
		/// </summary>
		public unsafe Int64 Properties(ItemIsEnum p1, ItemIsEnum p2, ItemIsEnum p3, ItemIsEnum p4)
		{
			Int64 temp = Properties_((void*)(uCalcHandle), p1, p2, p3, p4);
			return temp;
		}
		/// <summary>
		/// p4 is ItemIsEnum.None.
		/// </summary>
		public unsafe Int64 Properties(ItemIsEnum p1, ItemIsEnum p2, ItemIsEnum p3)
		{
			Int64 temp = Properties_((void*)(uCalcHandle), p1, p2, p3, ItemIsEnum.None);
			return temp;
		}
		/// <summary>
		/// p3 and p4 are ItemIsEnum.None.
		/// </summary>
		public unsafe Int64 Properties(ItemIsEnum p1, ItemIsEnum p2)
		{
			Int64 temp = Properties_((void*)(uCalcHandle), p1, p2, ItemIsEnum.None, ItemIsEnum.None);
			return temp;
		}
		/// <summary>
		/// Properties(a) sends (a, None, None, None).
		/// </summary>
		public unsafe Int64 Properties(ItemIsEnum p1)
		{
			Int64 temp = Properties_((void*)(uCalcHandle), p1, ItemIsEnum.None, ItemIsEnum.None, ItemIsEnum.None);
			return temp;
		}
		/// <summary>
		/// Leaves uCalcHandle unchanged, so a later call on this object still passes the released
		/// handle; Release zeroes it as well.
		/// </summary>
		public unsafe void ReleaseuCalc()
		{
			ReleaseuCalc_((void*)(uCalcHandle));
		}
		/// <summary>
		/// Forwards the instance handle and returns nothing.
		/// </summary>
		public unsafe void ResetOutput()
		{
			ResetOutput_((void*)(uCalcHandle));
		}

		/// <summary>
		/// Wraps the native result in a new Item and stores it in e.
		/// </summary>
		public unsafe void Default(ref uCalc.Item e)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(Default_((void*)(uCalcHandle)));
			e = temp;
		}
		/// <summary>
		/// The native entry point differs from the callback overload below, so the two are not
		/// interchangeable.
		/// </summary>
		public unsafe void SetOutput(ref uCalc.Item e, string Definition)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(SetOutput_Overload_uCalc_NoCallback_((void*)(uCalcHandle), Definition));
			e = temp;
		}
		/// <summary>
		/// The delegate goes to native code; pin it with PinAddr so it stays reachable.
		/// </summary>
		public unsafe void SetOutput(ref uCalc.Item e, uCalcDelegate FunctionAddress, string Properties)
		{
			uCalc.Item temp = null;
			temp = new uCalc.Item(SetOutput_Overload_uCalc_Callback_((void*)(uCalcHandle), FunctionAddress, Properties));
			e = temp;
		}
		/// <summary>
		/// ValuePtr is passed through unchanged together with a data type name string, and the text
		/// result is copied into a managed string.
		/// </summary>
		public unsafe string ValueAt(void* ValuePtr, string DataType)
		{
			string temp = Marshal.PtrToStringAnsi(ValueAt_((void*)(uCalcHandle), ValuePtr, DataType));
			return temp;
		}

		/// <summary>
		/// Returns the native pointer unchanged; nothing here compares it with uCalcHandle.
		/// </summary>
		public unsafe void* Handle()
		{
			void* temp = Handle_Overload_uCalc_((void*)(uCalcHandle));
			return temp;
		}

		/// <summary>
		/// Zeroes only this wrapper's handle; wrappers copied from it through the copy constructor
		/// or op_Assign keep the old value.
		/// </summary>
		public unsafe void Release()
		{
			ReleaseuCalc();
            uCalcHandle = 0;
		}
		/// <summary>
		/// Release and recreate: after this, Items, DataTypes and ParsedExprs obtained earlier
		/// still carry handles from the instance that was released.
		/// </summary>
		public unsafe void Reset()
		{
			ReleaseuCalc();
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// The license call is made before the instance is created, and the new handle is stored
		/// only after it returns.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3, Int32 L4, Int32 L5)
		{
			License(LicenseType, L1, L2, L3, L4, L5);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// Same as the six-value constructor with L5 set to 0.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3, Int32 L4)
		{
			License(LicenseType, L1, L2, L3, L4, 0);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// L4 and L5 are 0.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2, Int32 L3)
		{
			License(LicenseType, L1, L2, L3, 0, 0);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// L3 through L5 are 0.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType, Int32 L1, Int32 L2)
		{
			License(LicenseType, L1, L2, 0, 0, 0);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// L2 through L5 are 0.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType, Int32 L1)
		{
			License(LicenseType, L1, 0, 0, 0, 0);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// All license values are 0.
		/// </summary>
		public unsafe uCalc(LicenseTypeEnum LicenseType)
		{
			License(LicenseType, 0, 0, 0, 0, 0);
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// Creates no native instance; both wrappers share the same handle afterwards.
		/// </summary>
		public unsafe uCalc(uCalc uCalcInstance)
		{
			uCalcHandle = uCalcInstance.uCalcHandle;
		}
		/// <summary>
		/// The field is zeroed first, so if CreateuCalc throws, the handle stays 0.
		/// </summary>
		public unsafe uCalc()
		{
			uCalcHandle = 0;
			uCalcHandle = CreateuCalc();
		}
		/// <summary>
		/// A plain method, since C# cannot overload the = operator; it copies the handle and
		/// returns this so calls can be chained.
		/// </summary>
		public unsafe uCalc op_Assign(uCalc uCalcInstance)
		{
			uCalcHandle = uCalcInstance.uCalcHandle;
            uCalc result = this;
            return result;
		}

        public partial class ParsedExpr
        {
            /// <summary>
            /// Evaluation methods forward ExprHandle; calling them on a ParsedExpr built with the
            /// default constructor passes a zero handle.
            /// </summary>
            public unsafe double Evaluate()
            {
                double temp = Evaluate_((void*)(ExprHandle));
                return temp;
            }
            /// <summary>
            /// Integer variant of Evaluate.
            /// </summary>
            public unsafe Int32 EvaluateInt32()
            {
                Int32 temp = EvaluateInt32_((void*)(ExprHandle));
                return temp;
            }
            /// <summary>
            /// Copies the native result string; returns null if the native pointer is zero.
            /// </summary>
            public unsafe string EvaluateStr()
            {
                string temp = Marshal.PtrToStringAnsi(EvaluateStr_((void*)(ExprHandle)));
                return temp;
            }
            /// <summary>
            /// Returns the native pointer unchanged.
            /// </summary>
            public unsafe void* EvaluateVoid()
            {
                void* temp = EvaluateVoid_((void*)(ExprHandle));
                return temp;
            }
            /// <summary>
            /// Forwards the handle and returns nothing.
            /// </summary>
            public unsafe void Execute()
            {
                Execute_((void*)(ExprHandle));
            }
            /// <summary>
            /// Does not zero ExprHandle; Release does both.
            /// </summary>
            public unsafe void ReleaseExpr()
            {
                ReleaseExpr_((void*)(ExprHandle));
            }
            /// <summary>
            /// Returns the native pointer unchanged.
            /// </summary>
            public unsafe void* Handle()
            {
                void* temp = Handle_Overload_ParsedExpr_((void*)(ExprHandle));
                return temp;
            }
            /// <summary>
            /// Zeroes only this wrapper's ExprHandle; copies keep the old value.
            /// </summary>
            public unsafe void Release()
            {
                ReleaseExpr();
                ExprHandle = 0;
            }
            /// <summary>
            /// Shares the handle instead of creating a new native expression.
            /// </summary>
            public unsafe ParsedExpr(uCalc.ParsedExpr ParsedExprInstance)
            {
                ExprHandle = ParsedExprInstance.ExprHandle;
            }
            /// <summary>
            /// Starts with a zero handle, to be filled by Parse or ArgExpr through their ref
            /// parameter.
            /// </summary>
            public unsafe ParsedExpr()
            {
                ExprHandle = 0;
            }
            /// <summary>
            /// Copies the handle and returns this, as uCalc.op_Assign does.
            /// </summary>
            public unsafe uCalc.ParsedExpr op_Assign(uCalc.ParsedExpr ParsedExprInstance)
            {
                ExprHandle = ParsedExprInstance.ExprHandle;
                uCalc.ParsedExpr result = this;
                return result;
            }
        }
		public partial class Item
		{
			/// <summary>
			/// Item methods forward ItemHandle; an Item built with the default constructor passes
			/// zero.
			/// </summary>
			public unsafe Int32 ElementCount()
			{
				Int32 temp = ElementCount_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Wraps the native result in a new DataType and stores it in e.
			/// </summary>
			public unsafe void GetDataType(ref uCalc.DataType e)
			{
				uCalc.DataType temp = null;
				temp = new uCalc.DataType(GetDataType_((void*)(ItemHandle)));
				e = temp;
			}
			/// <summary>
			/// Any nonzero native result counts as true: 1 or -1 give true, only 0 gives false.
			/// </summary>
			public unsafe Boolean IsProperty(ItemIsEnum ItemProperty)
			{
				Boolean temp = IsProperty_((void*)(ItemHandle), ItemProperty) != 0;
				return temp;
			}
			/// <summary>
			/// Copies the name; returns null if the native pointer is zero.
			/// </summary>
			public unsafe string Name()
			{
				string temp = Marshal.PtrToStringAnsi(Name_Overload_Item_((void*)(ItemHandle)));
				return temp;
			}
			/// <summary>
			/// Overwrites e with a new Item for the native result; e is not released first.
			/// </summary>
			public unsafe void NextOverload(ref uCalc.Item e)
			{
				uCalc.Item temp = null;
				temp = new uCalc.Item(NextOverload_((void*)(ItemHandle)));
				e = temp;
			}
			/// <summary>
			/// Returns the native value unchanged.
			/// </summary>
			public unsafe Int32 Precedence()
			{
				Int32 temp = Precedence_Overload_Item_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Does not zero ItemHandle; Release does both.
			/// </summary>
			public unsafe void ReleaseItem()
			{
				ReleaseItem_((void*)(ItemHandle));
			}
			/// <summary>
			/// NewName is marshalled as an ANSI copy.
			/// </summary>
			public unsafe void Rename(string NewName)
			{
                Rename_((void*)(ItemHandle), NewName);
			}
			/// <summary>
			/// Copies the native text into a managed string.
			/// </summary>
			public unsafe string ReplacementText()
			{
				string temp = Marshal.PtrToStringAnsi(ReplacementText_((void*)(ItemHandle)));
				return temp;
			}
			/// <summary>
			/// Uses a different entry point from SetVariableValueDbl even though both take a
			/// double.
			/// </summary>
			public unsafe void SetVariableValue(double Value)
			{
				SetVariableValue_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// The value is sent as text.
			/// </summary>
			public unsafe void SetVariableValueAny(string Value)
			{
				SetVariableValueAny_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Accepts -128 to 127 only.
			/// </summary>
			public unsafe void SetVariableValueByte(sbyte Value)
			{
				SetVariableValueByte_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Accepts -32768 to 32767.
			/// </summary>
			public unsafe void SetVariableValueInt16(Int16 Value)
			{
				SetVariableValueInt16_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Forwards a 32-bit value.
			/// </summary>
			public unsafe void SetVariableValueInt32(Int32 Value)
			{
				SetVariableValueInt32_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Forwards a 64-bit value.
			/// </summary>
			public unsafe void SetVariableValueInt64(Int64 Value)
			{
				SetVariableValueInt64_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Forwards a single-precision value.
			/// </summary>
			public unsafe void SetVariableValueSng(Single Value)
			{
				SetVariableValueSng_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Forwards a double-precision value.
			/// </summary>
			public unsafe void SetVariableValueDbl(double Value)
			{
				SetVariableValueDbl_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// The string is marshalled as an ANSI copy for the call.
			/// </summary>
			public unsafe void SetVariableValueStr(string Value)
			{
                SetVariableValueStr_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// The pointer is forwarded unchanged.
			/// </summary>
			public unsafe void SetVariableValuePtr(void* Value)
			{
				SetVariableValuePtr_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// The pointer is forwarded unchanged through a separate entry point.
			/// </summary>
			public unsafe void SetVariableValueByPtr(void* Value)
			{
				SetVariableValueByPtr_((void*)(ItemHandle), Value);
			}
			/// <summary>
			/// Copies the native text into a managed string.
			/// </summary>
			public unsafe string Text()
			{
				string temp = Marshal.PtrToStringAnsi(Text_((void*)(ItemHandle)));
				return temp;
			}
			/// <summary>
			/// Wraps the value the native call returns for this item in a new uCalc and stores it
			/// in e.
			/// </summary>
			public unsafe void GetuCalc(ref uCalc e)
			{
				uCalc temp = null;
				temp = new uCalc(GetuCalc_Overload_Item_((void*)(ItemHandle)));
				e = temp;
			}
			/// <summary>
			/// Calls Value_, a different entry point from ValueDbl.
			/// </summary>
			public unsafe double Value()
			{
				double temp = Value_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns -128 to 127.
			/// </summary>
			public unsafe sbyte ValueByte()
			{
				sbyte temp = ValueByte_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns a 16-bit signed value.
			/// </summary>
			public unsafe Int16 ValueInt16()
			{
				Int16 temp = ValueInt16_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns a 32-bit signed value.
			/// </summary>
			public unsafe Int32 ValueInt32()
			{
				Int32 temp = ValueInt32_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns a 64-bit signed value.
			/// </summary>
			public unsafe Int64 ValueInt64()
			{
				Int64 temp = ValueInt64_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns a single-precision value.
			/// </summary>
			public unsafe Single ValueSng()
			{
				Single temp = ValueSng_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Returns a double-precision value.
			/// </summary>
			public unsafe double ValueDbl()
			{
				double temp = ValueDbl_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Copies the native string; returns null if the native pointer is zero.
			/// </summary>
			public unsafe string ValueStr()
			{
				string temp = Marshal.PtrToStringAnsi(ValueStr_((void*)(ItemHandle)));
				return temp;
			}
			/// <summary>
			/// The pointer is returned unchanged and is not tracked.
			/// </summary>
			public unsafe void* ValuePtr()
			{
				void* temp = ValuePtr_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Same shape as ValuePtr but reaches a different entry point.
			/// </summary>
			public unsafe void* ValueAddr()
			{
				void* temp = ValueAddr_((void*)(ItemHandle));
				return temp;
			}
            /// <summary>
            /// Returns the native pointer unchanged.
            /// </summary>
            public unsafe void* Handle()
			{
				void* temp = Handle_Overload_Item_((void*)(ItemHandle));
				return temp;
			}
			/// <summary>
			/// Zeroes only this wrapper's ItemHandle; copies keep the old value.
			/// </summary>
			public unsafe void Release()
			{
				ReleaseItem();
				ItemHandle = 0;
			}
			/// <summary>
			/// Shares the handle; no new native item is created.
			/// </summary>
			public unsafe Item(uCalc.Item ItemHandleInstance)
			{
				ItemHandle = ItemHandleInstance.ItemHandle;
			}
			/// <summary>
			/// Starts with a zero handle, to be filled by one of the ref-returning methods.
			/// </summary>
			public unsafe Item()
			{
				ItemHandle = 0;
			}
			/// <summary>
			/// Copies the handle and returns this.
			/// </summary>
			public unsafe uCalc.Item op_Assign(uCalc.Item ItemHandleInstance)
			{
				ItemHandle = ItemHandleInstance.ItemHandle;
				uCalc.Item result = this;
				return result;
			}
		}
		public partial class Callback
		{
			/// <summary>
			/// Callback methods forward ExprPartHandle along with the Index they are given,
			/// unchecked.
			/// </summary>
			public unsafe double Arg(Int32 Index)
			{
				double temp = Arg_((void*)(ExprPartHandle), Index);
				return temp;
			}
			/// <summary>
			/// Returns the native count unchanged.
			/// </summary>
			public unsafe Int32 ArgCount()
			{
				Int32 temp = ArgCount_((void*)(ExprPartHandle));
				return temp;
			}
			/// <summary>
			/// Wraps the native result for argument Index in a new Item and stores it in e.
			/// </summary>
			public unsafe void ArgObj(ref uCalc.Item e, Int32 Index)
			{
				uCalc.Item temp = null;
				temp = new uCalc.Item(ArgObj_((void*)(ExprPartHandle), Index));
				e = temp;
			}
			/// <summary>
			/// Returns the raw pointer unchanged.
			/// </summary>
			public unsafe void* ArgAddr(Int32 Index)
			{
				void* temp = ArgAddr_((void*)(ExprPartHandle), Index);
				return temp;
			}
			/// <summary>
			/// Wraps the native result for argument Index in a new ParsedExpr and stores it in e.
			/// </summary>
			public unsafe void ArgExpr(ref uCalc.ParsedExpr e, Int32 Index)
			{
				uCalc.ParsedExpr temp = null;
				temp = new uCalc.ParsedExpr(ArgExpr_((void*)(ExprPartHandle), Index));
				e = temp;
			}
			/// <summary>
			/// Reads the argument as a 32-bit integer.
			/// </summary>
			public unsafe Int32 ArgInt32(Int32 Index)
			{
				Int32 temp = ArgInt32_((void*)(ExprPartHandle), Index);
				return temp;
			}
			/// <summary>
			/// Reads the argument as a 64-bit integer.
			/// </summary>
			public unsafe Int64 ArgInt64(Int32 Index)
			{
				Int64 temp = ArgInt64_((void*)(ExprPartHandle), Index);
				return temp;
			}
			/// <summary>
			/// Reads the argument as a raw pointer.
			/// </summary>
			public unsafe void* ArgPtr(Int32 Index)
			{
				void* temp = ArgPtr_((void*)(ExprPartHandle), Index);
				return temp;
			}
			/// <summary>
			/// Copies the native string; returns null if the native pointer is zero.
			/// </summary>
			public unsafe string ArgStr(Int32 Index)
			{
				string temp = Marshal.PtrToStringAnsi(ArgStr_((void*)(ExprPartHandle), Index));
				return temp;
			}
			/// <summary>
			/// The result goes out through the native handle, not a C# return value.
			/// </summary>
			public unsafe void Return(double Value)
			{
				Return_((void*)(ExprPartHandle), Value);
			}
			/// <summary>
			/// Integer form of Return.
			/// </summary>
			public unsafe void ReturnInt32(Int32 Value)
			{
				ReturnInt32_((void*)(ExprPartHandle), Value);
			}
			/// <summary>
			/// 64-bit integer form of Return.
			/// </summary>
			public unsafe void ReturnInt64(Int64 Value)
			{
				ReturnInt64_((void*)(ExprPartHandle), Value);
			}
			/// <summary>
			/// Pointer form of Return; the pointer is forwarded unchanged.
			/// </summary>
			public unsafe void ReturnPtr(void* Value)
			{
				ReturnPtr_((void*)(ExprPartHandle), Value);
			}
			/// <summary>
			/// Value is marshalled as a null-terminated ANSI string, like every string parameter in these imports.
			/// </summary>
			public unsafe void ReturnStr(string Value)
			{
				ReturnStr_((void*)(ExprPartHandle), Value);
			}
			/// <summary>
			/// Returns the native Int32 result unchanged.
			/// </summary>
			public unsafe Int32 ErrorRaise(ErrorNumberEnum ErrNumber)
			{
				Int32 temp = ErrorRaise_((void*)(ExprPartHandle), ErrNumber);
				return temp;
			}
			/// <summary>
			/// The message is marshalled as an ANSI copy, and the native Int32 result is returned.
			/// </summary>
			public unsafe Int32 ErrorRaiseMessage(string ErrMessage)
			{
				Int32 temp = ErrorRaiseMessage_((void*)(ExprPartHandle), ErrMessage);
				return temp;
			}
			/// <summary>
			/// Wraps the value the native call returns for this callback in a new uCalc and stores
			/// it in e.
			/// </summary>
			public unsafe void GetuCalc(ref uCalc e)
			{
				uCalc temp = null;
				temp = new uCalc(GetuCalc_Overload_Callback_((void*)(ExprPartHandle)));
				e = temp;
			}
			/// <summary>
			/// Returns the native pointer unchanged.
			/// </summary>
			public unsafe void* Handle()
			{
				void* temp = Handle_Overload_Callback_((void*)(ExprPartHandle));
				return temp;
			}
			/// <summary>
			/// Wraps the native result in a new Item and stores it in e.
			/// </summary>
			public unsafe void OpItem(ref uCalc.Item e)
			{
				uCalc.Item temp = null;
				temp = new uCalc.Item(OpItem_((void*)(ExprPartHandle)));
				e = temp;
			}
			/// <summary>
			/// Shares ExprPartHandle with the source object.
			/// </summary>
			public unsafe Callback(uCalc.Callback ExprInstance)
			{
				ExprPartHandle = ExprInstance.ExprPartHandle;
			}
			/// <summary>
			/// Starts with a zero handle.
			/// </summary>
			public unsafe Callback()
			{
				ExprPartHandle = 0;
			}
			/// <summary>
			/// Copies the handle and returns this.
			/// </summary>
			public unsafe uCalc.Callback op_Assign(uCalc.Callback ExprInstance)
			{
				ExprPartHandle = ExprInstance.ExprPartHandle;
				uCalc.Callback result = this;
				return result;
			}
		}
		public partial class DataType
		{
			/// <summary>
			/// Returns a raw pointer; nothing on the managed side records it, so the caller keeps
			/// it to pass back later.
			/// </summary>
			public unsafe void* AllocArray(Int32 ArraySize)
			{
				void* temp = AllocArray_((void*)(DataTypeHandle), ArraySize);
				return temp;
			}
			/// <summary>
			/// ValuePtr is forwarded unchanged and a new raw pointer is returned.
			/// </summary>
			public unsafe void* AllocByPtr(void* ValuePtr)
			{
				void* temp = AllocByPtr_((void*)(DataTypeHandle), ValuePtr);
				return temp;
			}
			/// <summary>
			/// The value is sent as an ANSI string.
			/// </summary>
			public unsafe void* AllocScalar(string Value)
			{
				void* temp = AllocScalar_((void*)(DataTypeHandle), Value);
				return temp;
			}
			/// <summary>
			/// Passes an empty string as the value.
			/// </summary>
			public unsafe void* AllocScalar()
			{
				void* temp = AllocScalar_((void*)(DataTypeHandle), "");
				return temp;
			}
			/// <summary>
			/// Returns the native size unchanged.
			/// </summary>
			public unsafe Int32 ByteSize()
			{
				Int32 temp = ByteSize_((void*)(DataTypeHandle));
				return temp;
			}
			/// <summary>
			/// Returns the value typed as BuiltInTypesEnum.
			/// </summary>
			public unsafe BuiltInTypesEnum Index()
			{
				BuiltInTypesEnum temp = Index_((void*)(DataTypeHandle));
				return temp;
			}
			/// <summary>
			/// Wraps the native result in a new Item and stores it in e.
			/// </summary>
			public unsafe void GetItem(ref uCalc.Item e)
			{
				uCalc.Item temp = null;
				temp = new uCalc.Item(GetItem_((void*)(DataTypeHandle)));
				e = temp;
			}
			/// <summary>
			/// Copies the name; returns null if the native pointer is zero.
			/// </summary>
			public unsafe string Name()
			{
				string temp = Marshal.PtrToStringAnsi(Name_Overload_DataType_((void*)(DataTypeHandle)));
				return temp;
			}
			/// <summary>
			/// The pointer is forwarded unchanged with this type's handle.
			/// </summary>
			public unsafe void ReleaseArray(void* ValuePtr)
			{
				ReleaseArray_((void*)(DataTypeHandle), ValuePtr);
			}
			/// <summary>
			/// Scalar counterpart of ReleaseArray.
			/// </summary>
			public unsafe void ReleaseScalar(void* ValuePtr)
			{
				ReleaseScalar_((void*)(DataTypeHandle), ValuePtr);
			}
			/// <summary>
			/// Forwards the pointer with this type's handle.
			/// </summary>
			public unsafe void ResetArray(void* ValuePtr)
			{
				ResetArray_((void*)(DataTypeHandle), ValuePtr);
			}
			/// <summary>
			/// Scalar counterpart of ResetArray.
			/// </summary>
			public unsafe void ResetScalar(void* ValuePtr)
			{
				ResetScalar_((void*)(DataTypeHandle), ValuePtr);
			}
			/// <summary>
			/// Arguments keep the order destination, source, index.
			/// </summary>
			public unsafe void SetArray(void* Destination, void* Source, Int32 Index)
			{
				SetArray_((void*)(DataTypeHandle), Destination, Source, Index);
			}
			/// <summary>
			/// Destination comes first, then source.
			/// </summary>
			public unsafe void SetScalar(void* Destination, void* Source)
			{
				SetScalar_((void*)(DataTypeHandle), Destination, Source);
			}
			/// <summary>
			/// Both pointers are forwarded unchanged.
			/// </summary>
			public unsafe void SwapScalarValues(void* ValuePtrA, void* ValuePtrB)
			{
				SwapScalarValues_((void*)(DataTypeHandle), ValuePtrA, ValuePtrB);
			}
			/// <summary>
			/// An overload, not an override: object.ToString() with no arguments still returns the
			/// default CLR text.
			/// </summary>
			public unsafe string ToString(string Value)
			{
				string temp = Marshal.PtrToStringAnsi(ToString_Overload_DataType_ByStr_((void*)(DataTypeHandle), Value));
				return temp;
			}
			/// <summary>
			/// Converts the value at ValuePtr through the pointer entry point and copies the
			/// resulting string.
			/// </summary>
			public unsafe string ToString(void* ValuePtr)
			{
				string temp = Marshal.PtrToStringAnsi(ToString_Overload_DataType_ByPtr_((void*)(DataTypeHandle), ValuePtr));
				return temp;
			}
			/// <summary>
			/// Returns the native pointer unchanged.
			/// </summary>
			public unsafe void* Handle()
			{
				void* temp = Handle_Overload_DataType_((void*)(DataTypeHandle));
				return temp;
			}
			/// <summary>
			/// Shares the handle with the source object.
			/// </summary>
			public unsafe DataType(uCalc.DataType DataTypeHandleInstance)
			{
				DataTypeHandle = DataTypeHandleInstance.DataTypeHandle;
			}
			/// <summary>
			/// Starts with a zero handle, to be filled by DataTypeOfIndex or GetDataType.
			/// </summary>
			public unsafe DataType()
			{
				DataTypeHandle = 0;
			}
			/// <summary>
			/// Copies the handle and returns this.
			/// </summary>
			public unsafe uCalc.DataType op_Assign(uCalc.DataType DataTypeHandleInstance)
			{
				DataTypeHandle = DataTypeHandleInstance.DataTypeHandle;
				uCalc.DataType result = this;
				return result;
			}
		}
	}
}

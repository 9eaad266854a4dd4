/*
 * Declares the native engine's entry points for platform invoke, along with small managed classes
 * that hold the raw handles those calls return. Every import uses the cdecl convention and
 * marshals strings as null-terminated ANSI text, and handles travel as void* pointers. The outer
 * uCalc class keeps one handle as a 64-bit integer, and so does each nested class: ParsedExpr,
 * Item, Callback and DataType. Each handle is set by a constructor that only records a pointer and
 * calls no native code. Managed code reaches the engine through uCalcDelegate, whose
 * expression-part pointer is the same kind that ArgExpr_, ArgObj_, OpItem_ and
 * GetuCalc_Overload_Callback_ take.
 */
using System;
using System.Runtime.InteropServices;

namespace uCalcNameSpace {
	/// <summary>
	/// Signature of every function handed to the native engine: it receives the handle of a
	/// callback context, which uCalc.Callback wraps.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public unsafe delegate void uCalcDelegate(void* ExprPartHandle);

	/// <summary>
	/// None is the only named value, and it is passed to GetItemOfProperty_ as its underlying
	/// Int32.
	/// </summary>
	public enum ItemIsEnum { None = 0 }
	public enum ErrorNumberEnum { InternalError = 1 }
	public enum ErrorHandlerResponseEnum { }
	/// <summary>
	/// Each value is a distinct bit, so conditions combine with |: FPENV_DIV0_BY_ZERO |
	/// FPENV_OVERFLOW is 6, and (value &amp; FPENV_OVERFLOW) != 0 picks one back out.
	/// </summary>
	public enum FPEnvExceptionEnum { FPENV_INVALID = 1, FPENV_DIV0_BY_ZERO = 2, FPENV_OVERFLOW = 4, FPENV_UNDERFLOW = 8, FPENV_INEXACT = 16, ExceptionUser = 32 }
	public enum FPEnvRoundingEnum { }
	public enum LicenseTypeEnum { }
	/// <summary>
	/// Passed to DefineOperator_ as a 32-bit integer, where Left is 0.
	/// </summary>
	public enum GroupingEnum { Left = 0 }
	/// <summary>
	/// With no named members, values come from casting integers, such as (BuiltInTypesEnum)3, and
	/// reach DataTypeOfIndex_ as that Int32 number.
	/// </summary>
	public enum BuiltInTypesEnum { }

	public partial class uCalc
	{
		/// <summary>
		/// The field is 64 bits wide whatever the process pointer size. Casting it back to void* in
		/// a 32-bit process keeps only the low 32 bits.
		/// </summary>
		private Int64 uCalcHandle;

		/// <summary>
		/// Unlike the other imports, this one returns the handle directly as Int64, the type of the
		/// handle fields, rather than as void*.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "CreateuCalc")]
		private static extern Int64 CreateuCalc();

		/// <summary>
		/// The delegate is marshaled to a cdecl function pointer, and that pointer stops working
		/// once the delegate is collected. The caller must therefore keep the delegate referenced
		/// for as long as native code may call it.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "AddErrorHandler")]
		private static extern unsafe void* AddErrorHandler_(void* uCalcHandle, uCalcDelegate ErrorHandlerAddress, Int32 Position);

		/// <summary>
		/// ArgExpr_ and ArgObj_ take the pointer a uCalcDelegate receives together with a 32-bit
		/// Index, and return a raw pointer.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgExpr")]
		private static extern unsafe void* ArgExpr_(void* ExprPartHandle, Int32 Index);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "ArgObj")]
		private static extern unsafe void* ArgObj_(void* ExprPartHandle, Int32 Index);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DataTypeOfIndex")]
		private static extern unsafe void* DataTypeOfIndex_(void* uCalcHandle, BuiltInTypesEnum Index);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Default")]
		private static extern unsafe void* Default_(void* uCalcHandle);

		/// <summary>
		/// VariableAddress is passed through unchanged. If it points into managed memory, that
		/// memory must stay pinned, by fixed or a pinned GCHandle, while native code may use it.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineConstant")]
		private static extern unsafe void* DefineConstant_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition, void* VariableAddress);

		/// <summary>
		/// The eleven pointers after TypeSize are typed void* rather than uCalcDelegate. The caller
		/// therefore supplies raw function pointers itself, and nothing here keeps their targets
		/// alive.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineDataType")]
		private static extern unsafe void* DefineDataType_(void* uCalcHandle, Int32 TypeSize, void* AllocArrayValue, void* AllocScalar, void* AllocScalarByPtr, void* DeleteArray, void* DeleteScalar, void* ResetScalar, void* ResetArray, void* SetValueArray, void* SetValueScalar, void* SwapValues, void* ToString);

		/// <summary>
		/// LPStr marshaling converts each string to the system ANSI code page, so characters that
		/// code page cannot represent do not reach native code unchanged.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineFunction")]
		private static extern unsafe void* DefineFunction_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition, uCalcDelegate FunctionAddress);

		/// <summary>
		/// iPrecedence and Grouping are both passed as 32-bit integers ahead of the callback, which
		/// follows the same lifetime rule as in AddErrorHandler_.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineOperator")]
		private static extern unsafe void* DefineOperator_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition, Int32 iPrecedence, GroupingEnum Grouping, uCalcDelegate FunctionAddress);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineSyntax")]
		private static extern unsafe void* DefineSyntax_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineTransform")]
		private static extern unsafe void* DefineTransform_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string FromExpr, [In, Out, MarshalAs(UnmanagedType.LPStr)] string ToExpr, void* ItemHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "DefineVariable")]
		private static extern unsafe void* DefineVariable_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition, void* VariableAddress);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Define")]
		private static extern unsafe void* Define_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression, void* Address, void* ExistingItem);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetDataType")]
		private static extern unsafe void* GetDataType_(void* ItemHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetItemOfProperty")]
		private static extern unsafe void* GetItemOfProperty_(void* uCalcHandle, ItemIsEnum Property_, Int32 nth, [In, Out, MarshalAs(UnmanagedType.LPStr)] string DataTypeName);

		/// <summary>
		/// Boolean marshals by default as a 4-byte Win32 BOOL, and Properties is passed as a full
		/// 64-bit value.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetItemOf")]
		private static extern unsafe void* GetItemOf_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string ItemName, Int64 Properties, Boolean SkipExpansion);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetItem")]
		private static extern unsafe void* GetItem_(void* DataTypeHandle);

		/// <summary>
		/// Takes the pointer a callback receives, not an engine handle, and returns a raw pointer
		/// that the uCalc(void*) constructor accepts.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetuCalc_Overload_Callback")]
		private static extern unsafe void* GetuCalc_Overload_Callback_(void* ExprPartHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "GetuCalc_Overload_Item")]
		private static extern unsafe void* GetuCalc_Overload_Item_(void* ItemHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NamespaceChild")]
		private static extern unsafe void* NamespaceChild_(void* uCalcHandle, Int32 nth);

		/// <summary>
		/// Level, and the nth arguments of NamespaceChild_ and NamespaceSymbol_, are plain 32-bit
		/// integers with no range check on the managed side.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NamespaceParent")]
		private static extern unsafe void* NamespaceParent_(void* uCalcHandle, Int32 Level);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NamespaceSymbol")]
		private static extern unsafe void* NamespaceSymbol_(void* uCalcHandle, Int32 nth);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "NextOverload")]
		private static extern unsafe void* NextOverload_(void* ItemHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "OpItem")]
		private static extern unsafe void* OpItem_(void* ExprPartHandle);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "Parse")]
		private static extern unsafe void* Parse_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Expression, [In, Out, MarshalAs(UnmanagedType.LPStr)] string DataType);

		/// <summary>
		/// This variant takes a uCalcDelegate, so the same delegate lifetime rule as
		/// AddErrorHandler_ applies. The NoCallback variant below passes only a string.
		/// </summary>
		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetOutput_Overload_uCalc_Callback")]
		private static extern unsafe void* SetOutput_Overload_uCalc_Callback_(void* uCalcHandle, uCalcDelegate FunctionAddress, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Properties);

		[DllImport("uCalc32.dll",
			   CallingConvention = CallingConvention.Cdecl,
			   CharSet = CharSet.Ansi,
			   EntryPoint = "SetOutput_Overload_uCalc_NoCallback")]
		private static extern unsafe void* SetOutput_Overload_uCalc_NoCallback_(void* uCalcHandle, [In, Out, MarshalAs(UnmanagedType.LPStr)] string Definition);

		/// <summary>
		/// Wraps an existing pointer without calling CreateuCalc or any other import, so nothing
		/// native is allocated here.
		/// </summary>
		public unsafe uCalc(void* Handle)
		{
			uCalcHandle = (Int64)Handle;
		}

		public partial class ParsedExpr
		{
			private Int64 ExprHandle;

			/// <summary>
			/// Like the other nested constructors, it only records the pointer and validates
			/// nothing, so a null pointer becomes a handle of 0.
			/// </summary>
			public unsafe ParsedExpr(void* Handle)
			{
				ExprHandle = (Int64)Handle;
			}
		}
		public partial class Item
		{
			private Int64 ItemHandle;

			public unsafe Item(void* Handle)
			{
				ItemHandle = (Int64)Handle;
			}
		}
		public partial class Callback
		{
			private Int64 ExprPartHandle;

			public unsafe Callback(void* Handle)
			{
				ExprPartHandle = (Int64)Handle;
			}
		}
		public partial class DataType
		{
			private Int64 DataTypeHandle;

			public unsafe DataType(void* Handle)
			{
				DataTypeHandle = (Int64)Handle;
			}
		}
	}
}

// Stand-in for SpreadsheetGear.CustomFunctions (commercial .NET spreadsheet engine): a function
// class that a program registers on a workbook set, and that formulas then call by name. Only the
// members that SPGKBSHdlr uses; each function is run by NPOI's formula evaluator.
using System;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.SS.Formula.Functions;

namespace SpreadsheetGear.CustomFunctions
{
	public enum Volatility
	{
		Invariant,
		Volatile
	}

	public enum ValueType
	{
		Empty,
		Error,
		Logical,
		Number,
		Text
	}

	public interface IArguments
	{
		int Count { get; }
		double GetNumber(int argumentIndex);
		string GetText(int argumentIndex);
	}

	public interface IValue
	{
		string Text { set; }
		bool Logical { set; }
		double Number { set; }
	}

	public abstract class Function
	{
		private readonly string name;
		private readonly Volatility volatility;
		private readonly ValueType returnType;

		protected Function(string name, Volatility volatility, ValueType returnType)
		{
			this.name = name;
			this.volatility = volatility;
			this.returnType = returnType;
		}

		public string Name { get { return name; } }

		public abstract void Evaluate(IArguments arguments, IValue result);
	}

	/// <summary>A Function as NPOI calls it from a formula.</summary>
	internal class FunctionCall : FreeRefFunction
	{
		private readonly Function function;

		internal FunctionCall(Function function)
		{
			this.function = function;
		}

		public ValueEval Evaluate(ValueEval[] args, OperationEvaluationContext ec)
		{
			// One Call for each evaluation: an argument may itself be computed by this function.
			Call call = new Call(args, ec);
			try
			{
				function.Evaluate(call, call);
			}
			catch (EvaluationException e)
			{
				// An argument that is not a number (or an error) makes the formula's value an error.
				return e.GetErrorEval();
			}
			return call.result;
		}

		private class Call : IArguments, IValue
		{
			private readonly ValueEval[] args;
			private readonly OperationEvaluationContext ec;
			internal ValueEval result = BlankEval.instance;

			internal Call(ValueEval[] args, OperationEvaluationContext ec)
			{
				this.args = args;
				this.ec = ec;
			}

			public int Count { get { return args.Length; } }

			private ValueEval Arg(int i)
			{
				return OperandResolver.GetSingleValue(args[i], ec.RowIndex, ec.ColumnIndex);
			}

			public double GetNumber(int argumentIndex)
			{
				return OperandResolver.CoerceValueToDouble(Arg(argumentIndex));
			}

			public string GetText(int argumentIndex)
			{
				return OperandResolver.CoerceValueToString(Arg(argumentIndex));
			}

			public string Text { set { result = new StringEval(value); } }
			public bool Logical { set { result = BoolEval.ValueOf(value); } }
			public double Number { set { result = new NumberEval(value); } }
		}
	}
}

/*
 * Evaluates decimal arithmetic with +, -, *, / and parentheses in two passes: an operator stack
 * turns the infix text into a postfix string of '|'-separated tokens, and a value stack then
 * evaluates that string. Any name, or a name followed by balanced parentheses, becomes one token
 * whose value must come from a VariableEventHandler. An instance holds the expression in L and the
 * handler chain subscribed through Variable. Reading Val passes both to the static CalcStr, so set
 * L (or call Function) and subscribe before reading it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc
{
	public class ScriptCalc
	{
		/// <summary>
		/// The handler gets the token text, a value starting at zero and an accept flag starting at
		/// zero; only accept set to 1 makes CalcStr use the value, otherwise it throws.
		/// </summary>
		public delegate void VariableEventHandler(ref string Variable, ref decimal Value, ref short Accept);

		/// <summary>
		/// \G anchors the match at the scan position: a run of non-operator, non-parenthesis,
		/// non-space characters plus the one character ending it, e.g. "rate*" at the start of
		/// "rate*2".
		/// </summary>
		private const string VariablePattern = @"\G[^+\-*/()\s]+[+\-*/()\s]";

		/// <summary>
		/// Appended when a name runs to the end of the text, so removing the last character later
		/// still leaves the whole name.
		/// </summary>
		private const string VariableTerminator = " ";

		private VariableEventHandler variableHandler;

		private string expression;

		public event VariableEventHandler Variable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				VariableEventHandler variableEventHandler = variableHandler;
				VariableEventHandler variableEventHandler2;
				do
				{
					// Compare-and-swap loop: it combines with the handler last seen and retries if
					// another thread replaced the field in between.
					variableEventHandler2 = variableEventHandler;
					variableEventHandler = System.Threading.Interlocked.CompareExchange(ref variableHandler, (VariableEventHandler)System.Delegate.Combine((System.Delegate)(object)variableEventHandler2, (System.Delegate)(object)value), variableEventHandler2);
				}
				while ((object)variableEventHandler != (object)variableEventHandler2);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				VariableEventHandler variableEventHandler = variableHandler;
				VariableEventHandler variableEventHandler2;
				do
				{
					variableEventHandler2 = variableEventHandler;
					variableEventHandler = System.Threading.Interlocked.CompareExchange(ref variableHandler, (VariableEventHandler)System.Delegate.Remove((System.Delegate)(object)variableEventHandler2, (System.Delegate)(object)value), variableEventHandler2);
				}
				while ((object)variableEventHandler != (object)variableEventHandler2);
			}
		}

		public string L
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return expression;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				expression = value;
			}
		}

		public decimal Val
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Re-evaluates on every read; nothing is cached.
				return CalcStr(L, variableHandler);
			}
		}

		/// <summary>
		/// 设置要计算的表达式（函数调用由 Variable 事件计算）
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Function(string Expression)
		{
			L = Expression;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static decimal CalcStr(string Expression)
		{
			// With no handler, any name in the expression makes evaluation throw.
			return CalcStr(Expression, null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static decimal CalcStr(string Expression, VariableEventHandler outfun)
		{
			Stack<string> operators = new Stack<string>();
			string postfix = "";
			int pos = 0;
			while (pos < Expression.Length)
			{
				char current = Expression[pos];
				if (current == ' ')
				{
					pos++;
				}
				else if (char.IsNumber(current) || (pos == 0 && current == '-') || (pos > 0 && Expression[pos - 1] == '(' && current == '-'))
				{
					// A minus counts as a sign only at the start or right after '('. If no digit
					// follows, GetNum returns "-" alone, and the code emits 0 and pushes
					// subtraction, so "-(2+3)" becomes 0 2 3 + - = -5.
					string number = GetNum(Expression, ref pos);
					if (number == "-")
					{
						postfix = postfix + "0|";
						operators.Push("-");
					}
					else
					{
						postfix = postfix + number + "|";
					}
				}
				else if (current == '(')
				{
					operators.Push("(");
					pos++;
				}
				else if (current == ')')
				{
					string top = "";
					// Pops back to the matching '('; with no '(' on the stack, Pop throws
					// InvalidOperationException.
					while ((top = operators.Pop()) != "(")
					{
						postfix = postfix + top + "|";
					}
					pos++;
				}
				else if (IsOperate(current))
				{
					string op = current.ToString();
					// Pops while op does not outrank the stacked operator, so equal precedence
					// evaluates left to right: "8-3-2" becomes 8 3 - 2 - = 3.
					while (operators.Count > 0 && operators.Peek() != "(" && !verifyOperatorPriority(op, operators.Peek()))
					{
						postfix = postfix + operators.Pop() + "|";
					}
					operators.Push(op);
					pos++;
				}
				else
				{
					string token = new Regex(VariablePattern).Match(Expression, pos).Value;
					if (string.IsNullOrEmpty(token))
					{
						// No match means the name runs to the end of the expression.
						token = Expression.Substring(pos) + VariableTerminator;
					}
					// A name directly followed by '(' is a function call. Counting parenthesis
					// depth from pos, the scan takes everything through the matching ')' as one
					// token, e.g. "max(a,(b))", for the handler to evaluate.
					if (token.Contains("("))
					{
						int depth = 0;
						int end;
						for (end = pos; end < Expression.Length; end++)
						{
							if (Expression[end] == '(')
							{
								depth++;
							}
							else if (Expression[end] == ')')
							{
								depth--;
								if (depth == 0)
								{
									break;
								}
							}
						}
						token = Expression.Substring(pos, end - pos + 1);
					}
					else
					{
						// Drops the captured terminator so that character is scanned on the next
						// pass.
						token = token.Substring(0, token.Length - 1);
					}
					pos += token.Length;
					postfix = postfix + token + "|";
				}
			}
			while (operators.Count != 0)
			{
				postfix = postfix + operators.Pop() + "|";
			}

			Stack<decimal> values = new Stack<decimal>();
			// Each token is followed by '|', so the split ends with an empty string, and that
			// string stops the loop.
			string[] tokens = postfix.Split('|');
			for (int index = 0; index < tokens.Length; index++)
			{
				if (tokens[index] == "")
				{
					break;
				}
				// A token longer than one character that starts with '-' is a negative literal; a
				// lone "-" is subtraction.
				if (char.IsNumber(tokens[index], 0) || (tokens[index].Length > 1 && tokens[index][0] == '-'))
				{
					values.Push(Convert.ToDecimal(tokens[index]));
				}
				else if (IsOperate(tokens[index][0]))
				{
					// Right is popped first because postfix order pushes the left operand before
					// the right.
					decimal right = values.Pop();
					decimal left = values.Pop();
					values.Push(calculate(left, right, tokens[index]));
				}
				else
				{
					decimal value = default(decimal);
					short accept = 0;
					if (outfun != null)
					{
						// The array element goes by ref, so the handler sees the full name or call
						// text and may rewrite it.
						outfun(ref tokens[index], ref value, ref accept);
					}
					if (accept == 1)
					{
						values.Push(value);
					}
					else
					{
						throw new Exception("表达式错误,变量" + tokens[index]);
					}
				}
			}
			// The last value left is the result; an empty expression leaves none, and Pop throws.
			return values.Pop();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static string GetNum(string Expression, ref int pos)
		{
			string number = "";
			bool first = true;
			// A '-' is taken only as the first character; digits follow, then at most one '.' and
			// its digits.
			while (pos < Expression.Length && (char.IsNumber(Expression[pos]) || (first && Expression[pos] == '-')))
			{
				number += Expression[pos].ToString();
				pos++;
				first = false;
			}
			if (pos < Expression.Length && Expression[pos] == '.')
			{
				number += ".";
				pos++;
				while (pos < Expression.Length && char.IsNumber(Expression[pos]))
				{
					number += Expression[pos].ToString();
					pos++;
				}
			}
			return number;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsOperate(char op)
		{
			return op == '+' || op == '-' || op == '*' || op == '/';
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool verifyOperatorPriority(object Operator1, object Operator2)
		{
			string first = (string)Operator1;
			string second = (string)Operator2;
			// True only when Operator1 strictly outranks Operator2, that is, * or / over + or -.
			return (first == "*" && second == "+")
				|| (first == "*" && second == "-")
				|| (first == "/" && second == "+")
				|| (first == "/" && second == "-");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static decimal calculate(decimal operand1, decimal operand2, object operator2)
		{
			// A null or unknown operator yields the left operand unchanged.
			if (operator2 == null)
			{
				return operand1;
			}
			string op = (string)operator2;
			if (op == "*")
			{
				return operand1 * operand2;
			}
			if (op == "/")
			{
				return operand1 / operand2;
			}
			if (op == "+")
			{
				return operand1 + operand2;
			}
			if (op == "-")
			{
				return operand1 - operand2;
			}
			return operand1;
		}
	}
}

/*
 * Interprets a small BASIC-like script held in one string, executing one statement per call to
 * Step until an END, the end of the text or an error stops it. Step reads a token at curPos: a
 * plain name starts an assignment, and a keyword is dispatched to its exec_ method. Expressions
 * are parsed by recursive descent from level05 (logical) through level1 (relational), level2 (+
 * -), level3 (* / %), level4 (^), level5 (unary), level6 (parentheses) to primitive and level7
 * (function calls). All of these share the cursor curPos and the current-token fields. IF, FOR and
 * WHILE keep their state on three stacks, and loops jump back by resetting curPos. Unknown names
 * are resolved through the Variable and OutFunction events, and serror appends messages to
 * errOutPut and ends the run.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Alvorio.ZTBIntelligentEvaluation.Common.ScriptCalc
{
    /// <summary>
    /// Holds the program text, the scanner position and the run state, so a single instance runs
    /// one program at a time; call Reset before reusing it for new text.
    /// </summary>
    public class BasicInterpreter
    {
        /// <summary>
        /// Raised by find_var for a name that is neither true/false nor a stored variable. A
        /// handler supplies the value by setting Value and setting Accept to 1; otherwise the name
        /// is treated as a function call.
        /// </summary>
        public delegate void VariableEventHandler(String Variable, ref object Value, ref short Accept);
        /// <summary>
        /// Raised by level7 for every function name except sin and left, with the parsed arguments
        /// in order. Accept starts at 1, so a handler that leaves it unchanged accepts the call,
        /// and any other value produces error 17. With no handler, result keeps what the caller
        /// passed in.
        /// </summary>
        public delegate void OutFunctionEventHandler(String Fun, ArrayList parlist, ref object Value, ref short Accept);

        public event VariableEventHandler Variable;
        public event OutFunctionEventHandler OutFunction;

        /// <summary>
        /// Keyword table searched by look_up after lowercasing, so keywords are case-insensitive.
        /// Identifiers that match no entry become VARIABLE tokens.
        /// </summary>
        private Commands[] CmdTable = new Commands[]
        {                                                
			new Commands("print", Token.PRINT),
			new Commands("input", Token.INPUT),
			new Commands("if", Token.IF),
			new Commands("then", Token.THEN),
			new Commands("elseif", Token.ELSEIF),
            new Commands("else", Token.ELSE),
			new Commands("endif", Token.ENDIF),
			new Commands("for", Token.FOR),
			new Commands("next", Token.NEXT),
			new Commands("to", Token.TO),
			new Commands("step", Token.STEP),
			new Commands("while", Token.WHILE),
			new Commands("do", Token.DO),
			new Commands("endwhile", Token.ENDWHILE),
			new Commands("end", Token.END),
			new Commands("", Token.END) // mark end of table
        };

        private string[] funtions = new string[]{
											 "sin",
											 "cos",
											 "tan",
											 "COUNT",
		};

        /// <summary>
        /// Current-token state shared by every parsing method: token_type classifies it, token
        /// holds the keyword, EOL or FINISHED code, and tokenVal holds its text as a string.
        /// </summary>
        private Token_Type token_type;
        private Token token;
        private object tokenVal;
        /// <summary>
        /// One boxed bool per open IF block: the result of the last IF or ELSEIF condition, popped
        /// by ELSEIF, ELSE and ENDIF.
        /// </summary>
        private Stack ifstack;
        /// <summary>
        /// for_stack records of the active FOR loops, with the innermost loop on top; exec_next
        /// pops the top one.
        /// </summary>
        private Stack forstack;
        /// <summary>
        /// Boxed start positions of the WHILE keywords of active loops, which exec_endwhile jumps
        /// back to.
        /// </summary>
        private Stack whilestack;

        /// <summary>
        /// Source text; Reset guarantees it ends with a '\0' terminator that get_token treats as
        /// the end of input.
        /// </summary>
        private string prog;    //program
        private string outPut;
        private string errOutPut;    //when error, put messages here
        private Variables variables;

        /// <summary>
        /// Index of the next character to scan; statements that jump (NEXT, ENDWHILE) overwrite it.
        /// </summary>
        private int curPos;  //program curpos

        /// <summary>
        /// True from the first Step of a run until the run finishes or serror stops it.
        /// </summary>
        private bool isPorgStarted;
        private bool isProgEnded;
        /// <summary>
        /// When true, the first Step of each run calls Reset, clearing variables and output left
        /// from the previous run.
        /// </summary>
        private bool isAutoReset;

        /// <summary>
        /// Starts with an empty program; Reset turns it into just the terminator, so a first Step
        /// returns FINISHED at once.
        /// </summary>
        public BasicInterpreter()
        {
            token_type = Token_Type.NULL;
            token = Token.NULL;

            ifstack = new Stack();
            forstack = new Stack();
            whilestack = new Stack();

            prog = "";
            outPut= "";
            errOutPut = "";
            variables = new Variables();

            isProgEnded = true;
            Reset();
        }

        /// <summary>
        /// Stores the given text and lets Reset append the terminator, so the instance is ready for
        /// Run or Step.
        /// </summary>
        public BasicInterpreter(String str)
        {
            token_type = Token_Type.NULL;
            token = Token.NULL;

            ifstack = new Stack();
            forstack = new Stack();
            whilestack = new Stack();

            prog = "";
            outPut = "";
            errOutPut = "";
            variables = new Variables();

            isProgEnded = true;

            prog = str;
            Reset();
        }

        /// <summary>
        /// The setter stores the text as given without a terminator; get_token stops one character
        /// before the end, so call Reset (or enable IsAutoReset) after setting it, or the last real
        /// character is never read.
        /// </summary>
        public string StrProg
        {
            get
            {
                return prog;
            }
            set
            {
                prog = value;
            }
        }

        public string OutPut
        {
            get
            {
                return outPut;
            }
        }

        public string ErrOutPut
        {
            get
            {
                return errOutPut;
            }
        }

        public Variables Variables
        {
            get
            {
                return variables;
            }
        }
        /// <summary>
        /// Setting this moves the scanner, so the next Step resumes from that index.
        /// </summary>
        public int CurPos
        {
            get
            {

                return curPos;
            }
            set
            {
                curPos = value;
            }
        }

        public bool IsPorgStarted
        {
            get
            {
                return isPorgStarted;
            }
        }

        public bool IsProgEnded
        {
            get
            {
                return isProgEnded;
            }
        }

        /// <summary>
        /// Read by Step only when a new run begins.
        /// </summary>
        public bool IsAutoReset
        {
            get
            {
                return isAutoReset;
            }
            set
            {
                isAutoReset = value;
            }
        }

        /// <summary>
        /// Returns the interpreter to a fresh state: cursor at 0, and variables, stacks and both
        /// output strings cleared. The program text is kept.
        /// </summary>
        public void Reset()
        {
            curPos = 0;
            token = Token.NULL;
            tokenVal = null;


            isPorgStarted = false;
            isProgEnded = true;

            variables.Clear();
            ifstack.Clear();
            forstack.Clear();
            whilestack.Clear();
            outPut = "";
            errOutPut = "";


            // get_token reports FINISHED once curPos reaches Length - 1, so the appended '\0'
            // becomes that last position and every real character stays readable.
            if (!prog.EndsWith("\0"))
                prog = prog + "\0";
            token_type = Token_Type.NULL;
        }

        /// <summary>
        /// Steps until isProgEnded, which END, the end of the text and serror all set; at least one
        /// Step always runs, because Step clears the flag when a run starts.
        /// </summary>
        public void Run()
        {
            do
            {
                Step();
            } while (!isProgEnded);
        }

        /// <summary>
        /// Executes one statement starting at curPos and leaves curPos after it, or at a jump
        /// target for loops.
        /// </summary>
        public void Step()
        {
            // The first Step of a run marks it as started and not ended; a later Step continues
            // from curPos.
            if (!isPorgStarted)  //new Program
            {
                if (isAutoReset)
                    Reset();

                isPorgStarted = true;
                isProgEnded = false;
            }

            get_token();
            if (token_type == Token_Type.VARIABLE)
            {
                // The variable name is handed back so assignment can read it again as the
                // assignment target.
                putback();  /* return the var to the input stream */
                assignment();   /* must be assignment statement */
            }
            else    /* is command */
            {
                // Tokens with no case here, such as EOL or a stray THEN, are consumed with no
                // effect, which is how blank lines and line ends are skipped.
                switch (token)
                {
                    case Token.PRINT:
                        exec_print();
                        break;

                    case Token.IF:
                        exec_if();
                        break;

                    case Token.ELSEIF:
                        exec_elseif();
                        break;

                    case Token.ELSE:
                        exec_else();
                        break;

                    case Token.ENDIF:
                        exec_endif();
                        break;

                    case Token.FOR:
                        exec_for();
                        break;
                        
                    case Token.NEXT:
                        exec_next();
                        break;

                    case Token.WHILE:
                        exec_while();
                        break;

                    case Token.ENDWHILE:
                        exec_endwhile();
                        break;

                    // END is turned into FINISHED so the check below ends the run exactly as
                    // reaching the terminator does.
                    case Token.END:
                        token = Token.FINISHED;
                        break;

                    default:
                        break;
                }
            }

            // FINISHED can come from get_token at the end of the text, from END, or from a handler
            // that scanned to the end.
            if (token == Token.FINISHED)
            {
                isPorgStarted = false;   // stop execution
                isProgEnded = true;
            }
        }

        /// <summary>
        /// Appends the message for an error code and ends the run; codes with no case (10, 11) add
        /// only the line suffix. The statement being executed still returns normally, and Run stops
        /// after that Step.
        /// </summary>
        private void serror(int error)
        {
            int weizhi = 0;
            switch (error)
            {

                case 0:
                    errOutPut += "UNKNOWN COMMAND";
                    break;
                case 1:
                    errOutPut += "GARBLED EXPRESSION";
                    break;
                case 2:
                    errOutPut += "PARENTHESIS EXPECTED";
                    break;
                case 3:
                    errOutPut += "VARIABLE EXPECTED";
                    break;
                case 4:
                    errOutPut += "ASSIGNMENT LEFTSIDE NOT VARIABLE";
                    break;
                case 5:
                    errOutPut += "MISSING OR EXTRA PARENTHESIS";
                    break;
                case 6:
                    errOutPut += "MISPLACED QUOTATION MARK";
                    break;
                case 7:
                    errOutPut += "LOGICAL";
                    break;
                case 8:
                    errOutPut += "THEN EXPECTED";
                    break;
                case 9:
                    errOutPut += "TO EXPECTED";
                    break;
                case 12:
                    errOutPut += "TYPEMISSMATCH";
                    break;
                case 13:
                    errOutPut += "DIVIDE BY ZERO";
                    break;
                case 14://"既不是If也不是Else"
                    errOutPut += "NEITHER IF NOR ELSE";
                    break;
                case 15:
                    errOutPut += "EXTRA EENDIF";
                    break;
                case 16://"出现了额外的EndWhile"
                    errOutPut += "EXTRA ENDWHILE";
                    break;
                case 17:
                    errOutPut += "NESTED FUNCTION WITHOUT DEFINITION";
                    break;
            }

            isPorgStarted = false;
            isProgEnded = true;

            // The line number is one more than the number of '\n' characters before curPos; for
            // example, a cursor in the third line has two newlines before it, so Split gives 3
            // parts and the message reads "Line: 3".
            weizhi = prog.Substring(0, curPos).Split(new char[] { '\n' }).Length;
            errOutPut = errOutPut + "\nError  -Line: " + weizhi.ToString() + "\n";
        }

        // Get a token.
        private void get_token()
        {
            int i;

            // Cleared first, so a character that starts no known token class leaves token_type
            // NULL and tokenVal null.
            token_type = Token_Type.NULL;
            token = Token.NULL;
            tokenVal = null;

            // The last index holds the '\0' terminator, so reaching it yields FINISHED with
            // tokenVal "\0"; get_exp tests for that character.
            if (curPos >= prog.Length - 1)
            {
                tokenVal = "\0";
                token = Token.FINISHED;
                token_type = Token_Type.DELIMITER;
                return;
            }

            // skip white space
            while (prog[curPos] == ' ' || prog[curPos] == '\t')
            {
                curPos++;
            }

            // A line break is one EOL token, either "\r\n" or a single '\r' or '\n'; its text
            // length lets putback step back over it exactly.
            if (prog[curPos] == '\r' || prog[curPos] == '\n')  // crlf or lf
            {
                // Reading prog[curPos + 1] stays in range because the end check above guarantees
                // curPos < Length - 1.
                tokenVal = (prog[curPos] == '\r' && prog[curPos + 1] == '\n') ? "\r\n" : prog.Substring(curPos, 1);
                curPos += tokenVal.ToString().Length;
                token = Token.EOL;
                token_type = Token_Type.DELIMITER;
                return;
            }

            // Single-character operators and separators; the two-character comparisons are tried
            // first so "<=" becomes one token, while "<" followed by a space gives "<" alone.
            if ("+-*^/%=;(),><|&".IndexOf(prog[curPos]) >= 0)
            // Process delimiters
            {
                // Substring(curPos, 2) is in range because the terminator always follows the
                // current character.
                if (string.Compare(prog.Substring(curPos, 2), ">=")==0
                    || string.Compare(prog.Substring(curPos, 2), "<=") == 0
                    || string.Compare(prog.Substring(curPos, 2), "<>") == 0)
                {
                    this.tokenVal = prog.Substring(curPos, 2);
                    curPos += 2;

                }

                else
                {
                    tokenVal = prog.Substring(curPos, 1);
                    curPos++;
                }

                token_type = Token_Type.DELIMITER;
                return;
            }

            // Quoted string: scans for the closing quote without crossing a '\r' or the
            // terminator. tokenVal holds the text without quotes, and curPos moves past the
            // closing quote.
            if (prog[curPos] == '"')  // quoted string
            {
                curPos++;
                for (i = curPos; i < prog.Length - 1 && prog[i] != '\r'; i++)
                    if (prog[i] == '"')
                        break;
                // An unterminated string reports error 1 but still yields the text scanned so far.
                if (prog[i] != '"')
                {
                    serror(1);
                }

                tokenVal = prog.Substring(curPos, i - curPos);

                curPos = i + 1;
                token_type = Token_Type.STRING;
                return;
            }

            // Numbers take any run of digits, '.', 'e' and 'E'; for example, "12.5*x" yields
            // "12.5" with '*' left as the next token. primitive later decides between int and
            // double.
            if (Char.IsDigit(prog, curPos))
            {
                for (i = curPos; i < prog.Length - 1; i++)
                {
                    if (!Char.IsDigit(prog, i)
                        && prog[i] != '.'
                        && prog[i] != 'e'
                        && prog[i] != 'E')
                        break;
                }
                tokenVal = prog.Substring(curPos, i - curPos);
                curPos = i;
                token_type = Token_Type.NUMBER;

                return;
            }

            // Names start with a letter and continue with letters or digits. A name found in
            // CmdTable becomes a COMMAND with token set; any other name, including function names
            // like sin, becomes a VARIABLE.
            if (Char.IsLetter(prog, curPos))
            {
                for (i = curPos; i < prog.Length - 1 && true; i++)
                {
                    if (!Char.IsLetterOrDigit(prog, i)) break;
                }
                tokenVal = prog.Substring(curPos, i - curPos);
                curPos = i;

                token = look_up(tokenVal.ToString());
                if (token == Token.NULL)
                    token_type = Token_Type.VARIABLE;
                else
                    token_type = Token_Type.COMMAND;
                return;

            }
        }

        // Look up a token's internal representation in the
        // token table.
        private Token look_up(string str)
        {
            int i;

            // Lowercasing here is what makes "PRINT", "Print" and "print" equivalent.
            str = str.ToLower();

            i = 0;
            // Linear scan over the whole table; the empty final entry can never match, since a
            // scanned name always has at least one letter.
            while (i < CmdTable.Length)
            {
                if (CmdTable[i].command.CompareTo(str) == 0)
                {
                    return CmdTable[i].tok;
                }
                i++;
            }
            return Token.NULL; // unknown command
        }

        // Return a token to the input stream.
        private void putback()
        {
            // Rewinds curPos by the text length so the same token is read again; FINISHED is
            // excluded because reaching the end consumes no characters.
            if (tokenVal != null && token != Token.FINISHED)
                curPos -= tokenVal.ToString().Length;
        }

        // This function processes assignments.
        private void assignment()
        {
            string  var;

            object result;

            // Step has just put the name back, so tokenVal still holds its text; null means there
            // was nothing to assign to.
            if (tokenVal == null)
            {
                serror(0);
                return;
            }

            get_token();
            if (!Char.IsLetter(tokenVal.ToString(), 0))
            {
                serror(4); // not a variable
                return;
            }

            // get the variablename to which value is to be assigned
            var = tokenVal.ToString().ToLower();

            get_token();

            // is the next token an '='? 
            if (tokenVal.ToString()[0] != '=')
            {
                serror(3);
                return;
            }

            // Seeding result with the current value makes primitive reject a first operand of
            // another type with error 12; for example, x = 1 followed by x = 2.5 fails, while x =
            // 2 is accepted.
            result = null;
            if (variables.Contains(var))
                result = variables[var].Val;

            get_exp(ref result); /* get value to assign to var */
            // A null result, such as from a function that no handler answered, is stored as int 0.
            if (result == null)
                result = 0;

            // assign the value
            if (variables.Contains(var))   // if var already exists, update it
                variables[var].Val = result; //set value

            else  // create a new variable
            {
                variables.Add(var, new variable(var, result));  //add new variable

            }
        }

        /// <summary>
        /// Evaluates one expression starting at the next token. level05 ends having read the token
        /// after the expression, and putback returns it, so the caller's next get_token sees it. In
        /// "if x&gt;1 then", that token is THEN.
        /// </summary>
        private void get_exp(ref object result)
        {
            get_token();
            // "\0" is the end-of-text token, so there is no expression to read.
            if (tokenVal.ToString()[0] == '\0')
            {
                serror(2);
                return;
            }

            level05(ref result);
            putback();
        }

        // Process logical operators.
        private void level05(ref object result)
        {
            string op;
            object hold;

            bool r, h;
            // Lowest precedence: | and & are evaluated left to right at equal precedence, so a | b
            // & c means (a | b) & c; operands go through Convert.ToBoolean, so a nonzero number
            // counts as true.
            level1(ref result);

            op = this.tokenVal.ToString().Trim();
            while (op == "|" || op == "&")
            {
                get_token();
                hold = null;
                level1(ref hold);
                r = Convert.ToBoolean(result);
                h = Convert.ToBoolean(hold);

                if (op == "|")
                    result = r | h; /* logical OR */
                else if (op == "&")
                    result = r & h; // logical AND 

                op = this.tokenVal.ToString().Trim();
            }
        }

        // Process relational operators.
        private void level1(ref object result)
        {
            string op;

            object hold;
            double r1, r2;

            // At most one comparison is handled, since there is no loop here; in a < b < c the
            // second '<' is left for the caller.
            level2(ref result);

            op = this.tokenVal.ToString().Trim();
            if (op != "=" && op != ">" && op != "<"
                && op != ">=" && op != "<=" && op != "<>")
                return;

            get_token();
            hold = null;
            level2(ref hold);

            // Two strings can only be tested for equality, using an ordinal-style CompareTo result
            // of 0; any other operator is a type error.
            if (result.GetType() == typeof(string) && hold.GetType() == typeof(string))
            {
                if (op != "=")
                {
                    serror(12);
                    return;
                }
                result = (result.ToString().CompareTo(hold.ToString()) == 0);
                return;
            }

            r1 = 0;
            r2 = 0;
            try
            {
                // All other pairs are compared as doubles, so int 2 = 2.0 is true. A value that
                // cannot be converted reports error 12.
                r1 = Convert.ToDouble(result);
                r2 = Convert.ToDouble(hold);
            }
            catch
            {
                serror(12);
            }
            result = false;

            if (op == ">")
                result = r1 > r2;
            else if (op == "<")
                result = r1 < r2;
            else if (op == ">=")
                result = r1 >= r2;
            else if (op == "<=")
                result = r1 <= r2;
            else if (op == "<>")
                result = (r1 != r2);
            else if (op == "=")
                result = (r1 == r2);
        }

        // Add or substract two terms.
        private void level2(ref object result)
        {
            char op;
            object hold;

            // Left-associative: 10 - 3 - 2 folds as (10 - 3) - 2 = 5, since each new term is
            // combined into result before the next operator is read.
            level3(ref result);

            op = tokenVal.ToString()[0];
            while (op == '+' || op == '-')
            {
                get_token();
                hold = null;
                level3(ref hold);
                arith(op, ref result, ref hold);
                op = tokenVal.ToString()[0];
            }
        }

        // Multiply, divide or take the remainder of two factors.
        private void level3(ref object result)
        {
            char op;
            object hold;

            // Same left-to-right folding for *, / and %, binding tighter than + and -.
            level4(ref result);

            op = tokenVal.ToString()[0];
            while (op == '*' || op == '/' || op == '%')
            {
                get_token();
                hold = null;
                level4(ref hold);
                arith(op, ref result, ref hold);
                op = tokenVal.ToString()[0];
            }
        }


        // Process exponents.
        private void level4(ref object result)
        {
            char op;
            object hold;

            // Right-associative through recursion on the exponent: 2^3^2 is 2^(3^2) = 2^9 = 512.
            level5(ref result);

            op = tokenVal.ToString()[0];
            hold = null;
            if (op == '^')
            {
                get_token();
                level4(ref hold);
                arith(op, ref result, ref hold);
            }
        }


        // Process a unary + or -.
        private void level5(ref object result)
        {
            char op = '\0';

            // The sign is applied after the operand is parsed and before level4 sees any '^', so
            // -2^2 evaluates as (-2)^2 = 4; a unary '+' is read and ignored.
            if (token_type == Token_Type.DELIMITER && (tokenVal.ToString()[0] == '+'
                || tokenVal.ToString()[0] == '-'))
            {
                op = tokenVal.ToString()[0];
                get_token();
            }

            level6(ref result);

            if (op != '\0')
                unary(op, ref result);
        }

        // Process parenthesized expression.
        private void level6(ref object result)
        {
            // Parentheses restart at level05, so a full logical expression is allowed inside; the
            // token after ')' is read before returning.
            if (tokenVal.ToString()[0] == '(' && token_type == Token_Type.DELIMITER)
            {
                get_token();
                level05(ref result);
                if (tokenVal.ToString()[0] != ')')
                    serror(1);
                get_token();
            }
            else
                primitive(ref result);
        }

        // Process a function call.
        private void level7(ref object result)
        {
            object arg;
            object count;

            ArrayList parList;
            string funname;
            Int16 accept;

            // Reached from primitive when a name resolves to no variable. The first get_token
            // below steps over the token after the name, expected to be '(', and the second starts
            // the first argument.
            funname = tokenVal.ToString();

            get_token();
            arg = null;
            count = null;

            get_token();
            // Arguments are parsed at level2, so a comparison or logical operator in an argument
            // needs parentheses.
            level2(ref arg);

            if (tokenVal == null
                || (tokenVal.ToString()[0] != ')' && tokenVal.ToString()[0] != ','))
            {
                serror(1);
                return;
            }
            if (tokenVal.ToString()[0] == ')')
                get_token();

            accept = 1;
            if (funname.Equals("sin"))
            {
                // Math.Sin takes radians; the argument goes through its string form before
                // conversion to double.
                result = Math.Sin(Convert.ToDouble(arg.ToString()));
            }
            else if (funname.Equals("left"))
            {
                // left takes a second argument as a character count and returns that many leading
                // characters of the first argument's text.
                get_token();
                level2(ref count);
                if (tokenVal == null || tokenVal.ToString()[0] != ')')
                {
                    serror(1);
                    return;
                }
                get_token();
                result = arg.ToString().Substring(0, int.Parse(count.ToString()));
            }
            else
            {
                parList = new ArrayList();
                parList.Add(arg);

                //get parameter list
                while (tokenVal.ToString() == ",")
                {
                    get_token();
                    level2(ref arg);
                    parList.Add(arg);
                    if (tokenVal.ToString()[0] == ')')
                    {
                        get_token();
                        break;
                    }
                }

                if (OutFunction != null)
                {
                    this.OutFunction(funname, parList, ref result, ref accept);
                }
            }

            // Only a handler that changed accept can trigger this; sin and left always keep 1.
            if (accept != 1)
                serror(17);
        }

        // Find the value of a number or variable.
        private void primitive(ref object result)
        {
            object temp;
            Token_Type tempType;
            string number;

            temp = null;
            // The token type is captured before any get_token below replaces it.
            tempType = token_type;

            switch (tempType)
            {
                case Token_Type.VARIABLE:
                    temp = find_var(tokenVal.ToString());
                    if (temp == null)
                    {
                        // A name with no value is treated as a function call, and level7 writes
                        // result directly, bypassing the type check below.
                        level7(ref result);
                        return;
                    }
                    get_token();
                    break;

                case Token_Type.STRING:
                    temp = tokenVal;
                    get_token();
                    break;

                case Token_Type.NUMBER:
                    if (tokenVal != null)
                    {
                        number = tokenVal.ToString();
                        // Numbers containing '.', 'e' or 'E' become double, others Int32; this
                        // matters because arith takes the type of the left operand, so 7/2 is 3
                        // while 7.0/2 is 3.5.
                        if (number.IndexOf(".") >= 0
                            || number.IndexOf("e") >= 0
                            || number.IndexOf("E") >= 0)
                            temp = Convert.ToDouble(number);
                        else
                            temp = Convert.ToInt32(tokenVal);
                    }
                    get_token();
                    break;

                default:
                    serror(0);
                    break;
            }

            // With a seeded result, as in assignment, the new value must have the same runtime
            // type; otherwise error 12 is raised and result keeps its old value.
            if (result == null)
            {
                result = temp;
            }
            else if (result.GetType() != temp.GetType())
            {
                serror(12);
            }
            else
            {
                result = temp;
            }
        }

        /// <summary>
        /// Combines r and h into r, with the type of r choosing the arithmetic; h is converted to
        /// match. If either operand is null, r is left unchanged.
        /// </summary>
        private void arith(char op, ref object r, ref object h)
        {
            int t, ex;
            int num;
            if (r == null || h == null)
            {
                return;
            }
            switch (op)
            {
                case '-':
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        r = (int)r - Convert.ToInt32(h);
                    }
                    else
                    {
                        r = (double)r - Convert.ToDouble(h);
                    }
                    break;
                case '+':
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        r = (int)r + Convert.ToInt32(h);
                    }
                    else if (r.GetType().Equals(typeof(String)))
                    {
                        // With a string on the left, + concatenates the right operand's text, so
                        // "a" + 1 gives "a1".
                        r = r.ToString() + h.ToString();
                    }
                    else
                    {
                        r = (double)r + (Convert.ToDouble(h));
                    }
                    break;
                case '*':
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        r = (int)r * Convert.ToInt32(h);
                    }
                    else
                    {
                        r = (double)r * Convert.ToDouble(h);
                    }
                    break;
                case '/':
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        if (Convert.ToInt32(h) == 0)
                            serror(13);
                        else
                            r = (int)r / Convert.ToInt32(h);
                    }
                    else
                    {
                        // Double division is not checked for zero, so it follows IEEE rules and
                        // yields infinity or NaN.
                        r = (double)r / Convert.ToDouble(h);
                    }
                    break;
                case '%':
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        if (Convert.ToInt32(h) == 0)
                            serror(13);
                        else
                            r = (int)r % Convert.ToInt32(h);
                    }
                    else
                    {
                        serror(13);
                    }
                    break;
                case '^':
                    // Integer power by repeated multiplication: with base 2 and exponent 3, num
                    // starts at 2 and is multiplied twice, giving 8. An exponent of 0 gives 1.
                    ex = 0;
                    num = 0;
                    t = 0;
                    if (r.GetType().Equals(typeof(Int32)))
                    {
                        ex = Convert.ToInt32(r);
                        num = ex;
                        t = Convert.ToInt32(h);
                    }
                    else
                    {
                        serror(13);
                    }

                    if (t == 0)
                    {
                        r = 1;
                        return;
                    }

                    for (t = t - 1; t > 0; --t)
                    {
                        num = num * ex;
                    }
                    r = num;
                    break;
            }
        }

        /// <summary>
        /// Only '-' changes the value, negating an int or double and keeping its type.
        /// </summary>
        private void unary(char op, ref object val)
        {
            switch (op)
            {
                case '-':
                    if (val == null)
                    {
                        serror(12);
                    }
                    else if (val.GetType().Equals(typeof(int)))
                    {
                        val = -Convert.ToInt32(val);
                    }
                    else if (val.GetType().Equals(typeof(double)))
                    {
                        val = -Convert.ToDouble(val);
                    }
                    else
                        serror(12);
                    break;
                default:
                    break;
            }
        }

        // Find the value of a variable.
        private object find_var(string s)
        {
            string s1;
            short accept;
            object value;

            if (!Char.IsLetter(s, 0))
            {
                serror(4);
                return 0;
            }

            // true and false are checked before stored variables, so they always read as bool
            // literals.
            if (string.Compare(s.ToLower(), "true") == 0)
                return true;
            else if (string.Compare(s.ToLower(), "false") == 0)
                return false;

            s1 = s.ToLower();

            if (variables.Contains(s1))
                return variables[s1].Val;

            accept = 0;
            value = null;
            if (Variable != null)
            {
                // The handler receives the name in its original case, while stored variables use
                // lowercase.
                this.Variable(s, ref value, ref accept);
            }

            if (accept == 1)
                return value;
            else
                return null;
        }
        /// <summary>
        /// Moves curPos just past the next '\n' (or past the terminator), discarding the rest of
        /// the current line.
        /// </summary>
        private void find_eol()
        {
            while (prog[curPos] != '\n' && prog[curPos] != '\0')
                curPos++;

            curPos++;
        }

        private void exec_print()
        {
            object result;
            int tpos;
            int spaces;
            char last_delim;

            // Output column counted from the start of this PRINT, used to align items after a
            // comma.
            int linepos=0;

            result = null;
            do
            {
                get_token();
                if (token == Token.EOL || token == Token.FINISHED)
                    break;

                if (token_type == Token_Type.STRING)
                {
                    // No newline is added at the end of a PRINT; line breaks come only from escape
                    // sequences written inside strings.
                    outPut += tokenVal.ToString();

                    // The search covers all output so far and replaces the first remaining
                    // four-character text \r\n with a real CRLF; each string item performs at most
                    // one such replacement, and the \t handling below works the same way.
                    tpos = outPut.IndexOf("\\r\\n");
                    if (tpos >= 0)
                    {
                        outPut = outPut.Remove(tpos, 4);
                        outPut = outPut.Insert(tpos, "\r\n");
                    }

                    tpos = outPut.IndexOf("\\t");
                    if (tpos >= 0)
                    {
                        outPut = outPut.Remove(tpos, 2);
                        outPut = outPut.Insert(tpos, "\t");
                    }

                    linepos += tokenVal.ToString().Length;
                    get_token();
                }
                else
                {
                    // The first token of the expression is handed back so get_exp reads it again;
                    // the get_token after get_exp then reads the separator.
                    putback();
                    result = null;
                    get_exp(ref result);
                    get_token();

                    outPut += result.ToString();
                    linepos += result.ToString().Length;
                }

                last_delim = tokenVal.ToString()[0];
                if (last_delim == ',')
                {
                    // A comma pads to the next multiple of 8 columns: at column 5 it adds 3 spaces
                    // to reach 8, and at column 8 it adds a full 8.
                    spaces = 8 - (linepos % 8);
                    linepos += spaces;
                    while (spaces != 0)
                    {
                        outPut += " ";
                        spaces--;
                    }
                }
                else if (last_delim == ';')
                {
                    // A semicolon adds exactly one space between items.
                    outPut += " ";
                }
                else if (token != Token.EOL && token != Token.FINISHED)
                {
                    serror(0);
                }
            } while (tokenVal.ToString()[0] == ';' || tokenVal.ToString()[0] == ',');
        }

        // Run an IF statement.
        private void exec_if()
        {

            // The condition must evaluate to bool (a comparison, a logical operator or
            // true/false); error 14 is raised otherwise.
            object result;

            result = null;
            get_exp(ref result); /* get left expression */

            if (result == null || result.GetType() != typeof(bool))
            {
                serror(14);
                return;
            }

            // get next token
            get_token();

            // check for THEN
            if (token != Token.THEN)
            {
                serror(8);
                return;
            } /* else program execution starts on next line */

            // The rest of the THEN line is discarded, so the IF body starts on the next line.
            find_eol();
            // Pushed before any branch is taken; ELSEIF, ELSE and ENDIF pop this value to decide
            // whether to run or skip.
            ifstack.Push(result);

            if ((bool)result)  // is true so process target of IF
                return;

            // otherwise look for an eligible ELSEIF, ELSE or ENDIF keyword
            int depth = 0;
            while (token != Token.FINISHED)
            {
                get_token();
                if (token == Token.IF)
                    depth++;
                else if (depth > 0)
                {
                    if (token == Token.ENDIF)
                        depth--;
                }
                else if (token == Token.ELSEIF)
                {
                    exec_elseif();
                    return;
                }
                else if (token == Token.ELSE)
                {
                    exec_else();
                    return;
                }
                else if (token == Token.ENDIF)
                {
                    exec_endif();
                    return;
                }
            }
        }
        // Run an ELSEIF statement.
        private void exec_elseif()
        {
            object result;
            int depth = 0;

            if (ifstack.Count == 0)
            {
                serror(15);
                return;
            }

            // A true value means an earlier branch ran. The scan skips to this block's ENDIF, and
            // depth-- == 0 breaks only on the ENDIF seen at depth zero; nothing is pushed, because
            // that ENDIF is consumed here.
            if ((bool)ifstack.Pop())  // last if statement was true, skip to ENDIF
            {
                while (token != Token.FINISHED)
                {
                    get_token();
                    if (token == Token.IF)
                        depth++;
                    else if (token == Token.ENDIF && depth-- == 0)
                        break;
                }

                find_eol();
                return;
            }

            // last if statement was false, so process this condition
            result = null;
            // The condition is pushed in place of the popped false value. No THEN is checked,
            // because find_eol discards the rest of the line.
            get_exp(ref result);
            ifstack.Push(result);
            find_eol();

            if ((bool)result)
                return;

            // The same nested-aware scan as in exec_if, used when this condition is also false.
            while (token != Token.FINISHED)
            {
                get_token();
                if (token == Token.IF)
                    depth++;
                else if (depth > 0)
                {
                    if (token == Token.ENDIF)
                        depth--;
                }
                else if (token == Token.ELSEIF)
                {
                    exec_elseif();
                    return;
                }
                else if (token == Token.ELSE)
                {
                    exec_else();
                    return;
                }
                else if (token == Token.ENDIF)
                {
                    exec_endif();
                    return;
                }
            }
        }
        // Execute an ELSE statement.
        private void exec_else()
        {
            object result;

            if (ifstack.Count == 0) // error, if stack empty
            {
                serror(15);
                return;
            }

            result = ifstack.Pop();
            // A true value means an earlier branch ran, so the ELSE block and its ENDIF are
            // skipped, leaving the stack balanced.
            if ((bool)result) // if last if was true, skip else block
            {
                int depth = 0;
                while (token != Token.FINISHED)
                {
                    get_token();
                    if (token == Token.IF)
                        depth++;
                    else if (token == Token.ENDIF && depth-- == 0)
                        break;
                }

                find_eol();
            }
            else // execute else block
            {
                ifstack.Push(result); // push if result once again on the stack for the closing endif
                find_eol();
            }
        }

        // Execute an ENDIF statement.
        private void exec_endif()
        {
            if (ifstack.Count == 0)// error, no if statement to close
            {
                serror(15);
                return;
            }

            // Closes the innermost open IF; the stored value is no longer needed.
            ifstack.Pop();
        }

        // Execute a FOR loop.
        private void exec_for()
        {
            for_stack stckvar;
            string s1;
            object v;

            // Defaults give a step of 1 when STEP is omitted.
            stckvar = new for_stack();
            stckvar.step = 1;
            stckvar.target = 0;
            v = null;

            // get the loop control variable
            get_token();
            if (tokenVal == null || !Char.IsLetter(tokenVal.ToString(), 0))
            {
                serror(4);
                return;
            }

            // save name
            s1 = tokenVal.ToString().ToLower();
            stckvar.varname = s1;

            // Make sure next token is an =
            get_token();
            if (tokenVal == null || tokenVal.ToString()[0] != '=')
            {
                serror(3);
                return;
            }

            // get initial value
            get_exp(ref v);

            // create loop variable if it does not exist yet
            if (!variables.Contains(s1))
            {
                // The loop variable is created if missing, then assigned the start value, which is
                // not type-checked here, unlike the target and step below.
                variables.Add(new variable(s1, 0));
            }
            // assign initial value
            variables[s1].Val = v; // set value

            // check and get next token
            get_token();
            if (token != Token.TO)
            {
                serror(9);
            }

            // get target value
            v = null;
            get_exp(ref v);
            // The target must evaluate to int, for example for i = 1 to n with n holding an int; a
            // double target gives error 13.
            if (v == null || v.GetType() != typeof(int))
            {
                serror(13);
                return;
            }

            // Store the value
            stckvar.target = Convert.ToInt32(v);

            // if step command, then use it otherwise it's one...
            get_token();
            if (token == Token.STEP)
            {
                v = null;
                get_exp(ref v);
                if (v == null || v.GetType() != typeof(int))
                {
                    serror(13);
                    return;
                }
                stckvar.step = Convert.ToInt32(v);
            }
            else
                putback();

            // Zero-trip check: with a non-negative step the body is skipped when start > target,
            // and with a negative step when start < target; so for i = 5 to 1 skips the body,
            // which ends at the first NEXT token.
            if (stckvar.step >= 0 ? Convert.ToInt32(variables[s1].Val) > stckvar.target : Convert.ToInt32(variables[s1].Val) < stckvar.target)
            {
                // skip the loop body
                while (token != Token.NEXT && token != Token.FINISHED)
                    get_token();
                return;
            }

            // save the loop info
            stckvar.loc = curPos;
            forstack.Push(stckvar);
        }

        // Execute a NEXT statement.
        private void exec_next()
        {
            for_stack stckvar;
            int x;

            if (forstack.Count == 0)
            {
                serror(5);
                return;
            }

            // The innermost loop is popped, and pushed back only if it continues.
            stckvar = (for_stack)forstack.Pop();
            // retrieve the loop variable's value
            x = Convert.ToInt32(variables[stckvar.varname].Val);

            // update loop variable
            variables[stckvar.varname].Val = x + stckvar.step; // set value
            // The variable is read back from storage, so changes made in the body take effect.
            // With for i = 1 to 3, i goes 1→2→3 and loops each time, then 3→4 exceeds 3 and the
            // loop exits with i = 4.
            if (stckvar.step >= 0 ? x + stckvar.step <= stckvar.target : x + stckvar.step >= stckvar.target)
            {
                forstack.Push(stckvar);

                curPos = stckvar.loc;
            }
        }

        // Execute a WHILE loop.
        private void exec_while()
        {
            object result;

            // The WHILE keyword is handed back so curPos points at its start, the position
            // ENDWHILE jumps to for re-evaluation.
            putback();
            // On each jump back the same position is seen again; Stack.Contains compares boxed
            // ints by value, so one loop keeps a single entry.
            if (!whilestack.Contains(curPos))
                whilestack.Push(curPos);
            get_token();

            result = null;
            get_exp(ref result); /* get left expression */
            // The condition must evaluate to bool.
            if (result == null || result.GetType() != typeof(bool))
            {
                serror(5);
                return;
            }

            get_token();
            if (token != Token.DO)
            {
                serror(7);
                return;
            }

            if ((bool)(result))
                return;

            // condition is false, leave the loop
            whilestack.Pop();
            while (token != Token.ENDWHILE && token != Token.FINISHED)
            {
                get_token();
            }
        }

        // Execute an ENDWHILE statement.
        private void exec_endwhile()
        {

            if (whilestack.Count == 0)// error, no while statement to close
            {
                serror(16);
                return;
            }
               
            // Jumps to the stored WHILE position and keeps it on the stack; the next Step re-reads
            // WHILE and evaluates the condition again.
            curPos = Convert.ToInt32(whilestack.Pop());
            whilestack.Push(curPos);
        }
    }
}

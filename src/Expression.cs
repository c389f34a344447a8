/*
 * Evaluates infix arithmetic over numbers and named variables. Assigning the expression property
 * splits the text into toklist and turns each unary minus into the pair 0 and u-. setvar fills
 * varlist, and calculate then runs a shunting-yard pass over two string stacks, folding each
 * operator through calcop as soon as precedence allows and leaving the result in exprvalue.
 * Re-assigning the expression discards the earlier tokens and value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FenriMex
{
    class Expression
    {
        string expr;
        bool valid;
        double val;

        /// <summary>
        /// Holds token strings in input order; tokenize fills it and calculate reads it.
        /// </summary>
        ArrayList toklist;
        Dictionary<string, double> varlist;
        Stack<string> operators;
        /// <summary>
        /// Both stacks hold strings, so each intermediate number is formatted with ToString and
        /// parsed back by calcop or at the end of calculate.
        /// </summary>
        Stack<string> operands;
        /// <summary>
        /// Higher numbers bind tighter. tokenize uses only key membership to spot operators and
        /// parentheses, and calculate stops at ( before any lookup, so the parenthesis values are
        /// never compared.
        /// </summary>
        Dictionary<string, int> precedence;

        public string expression
        {
            get { return expr; }
            set 
            {
                // Clearing first means an empty string leaves no tokens, and calculate then
                // returns 0.
                toklist.Clear();
                valid = false;
                val = 0.0;
                expr = value;

                if (expr.Length > 0)
                    tokenize();            
            }
        
        }

        public bool validexpression
        {
            get { return valid; }
         }

        public double exprvalue
        {
            get { return val; }
        }
        
        public Expression()
        {
            expr = "";
            valid = false;
            val = 0.0;
            toklist = new ArrayList();
            varlist = new Dictionary<string, double>();
            operators = new Stack<string>();
            operands = new Stack<string>();

            precedence = new Dictionary<string, int>
            {
                {"(", 100 },
                {")", 100 },
                {"^", 2 },
                {"*", 1 }, 
                {"/", 1 },
                {"u-", 1 },  // unary minus: 0 u- x
                {"+", 0 }, 
                {"-", 0 }
            };
        }

        public void setvar(string key, double value)
        {
            // Dictionary.Add throws ArgumentException on a key already present, so call clearvars
            // before setting a key again. Tokens are upper-cased, so only upper-case keys can
            // match a name in the expression.
            varlist.Add(key, value);
        }

        public void clearvars()
        {
            varlist.Clear();
        }

        private void tokenize()
        {
            string theexpr, last;

            theexpr = Regex.Replace(expr, @"\s", ""); // remove all spaces
               theexpr = Regex.Replace(theexpr, @"\+\-", "-");       // change +- to just - 
               theexpr = Regex.Replace(theexpr, @"\-\-", "+");       // change -- to just + 
            theexpr = theexpr.ToUpper();

            toklist.Clear();
            while( theexpr.Length > 0 )
            {
                string var;
                Regex re;
                MatchCollection m;

                switch (theexpr[0])
                {
                    case '(':
                    case ')':
                        toklist.Add(theexpr[0].ToString());
                        theexpr = theexpr.Remove(0, 1);
                        break;

                    case '+':
                    case '-':
                    case '*':
                    case '/':
                    case '^':
                        // An empty token list counts as following (, so a leading sign is unary. A
                        // sign is unary after an operator or (, and binary after ), a number or a
                        // name: 2*-X becomes 2 * 0 u- X, and a unary plus is dropped.
                        last = toklist.Count > 0 ? (string)toklist[toklist.Count - 1] : "(";
                        if ((theexpr[0] == '-' || theexpr[0] == '+') && last != ")" && precedence.ContainsKey(last))
                        {
                            if (theexpr[0] == '-')       // unary minus; unary plus is dropped
                                toklist.AddRange(new[] { "0", "u-" });
                        }
                        else
                            toklist.Add(theexpr[0].ToString());
                        theexpr = theexpr.Remove(0, 1);
                        break;

                    default:
                        // Takes the longest run of characters that are neither parentheses nor
                        // operators as one number or name. The first character is outside that
                        // set, so the match always has at least one character.
                        re = new Regex(@"^([^()+\-/*^]+)");
                        m = re.Matches(theexpr);
                        var = m[0].Value;

                        toklist.Add(var);
                        theexpr = theexpr.Remove(0, var.Length);
                        break;
                }
            }
            
            valid = true;
        }

        private double calcop(string op, string o1, string o2)
        {
            double r;
            double v1, v2;

            // An operand that does not parse makes the whole operation yield 0 instead of raising
            // an error.
            if( !double.TryParse(o1, out v1) )
                return 0.0;

            if( !double.TryParse(o2, out v2) )
                return 0.0;

            switch (op)
            {
                case "+":
                    r = v1 + v2;
                    break;
                
                case "-":
                // u- is plain subtraction applied to the 0 that tokenize inserts, so 0 u- 5 gives
                // -5.
                case "u-":
                    r = v1 - v2;
                    break;

                case "*":
                    r = v1 * v2;
                    break;

                case "/":
                    // This is double division, so dividing by zero gives infinity or NaN, not an
                    // exception.
                    r = v1 / v2;
                    break;

                case "^":
                    r = Math.Pow(v1, v2);
                    break;

                default:
                    r = 0.0;
                    break;
            }

            return r;
        }

        public void calculate()
        {
            val = 0.0;

            operators.Clear();
            operands.Clear();

            if (toklist.Count == 0)
                return;

            // With no variables set, the result stays 0 even when the expression holds only
            // numbers.
            if (varlist.Count == 0)
                return;

            string op, o1, o2;
            double b;

            foreach (string t in toklist)
            {
                switch (t)
                {
                    case "(":
                    // ( and u- are pushed without folding anything. A later ^ (precedence 2)
                    // stacks above u-, so -X^2 means -(X^2), while * or a lower operator folds u-
                    // first.
                    case "u-":
                        operators.Push(t);
                        continue;

                    case ")":
                        {
                            // Folds operators back to the matching (, which is popped and dropped.
                            op = operators.Pop();

                            while (operators.Count() > 0 && op != "(")
                            {
                                // The right operand is on top, so it is popped first.
                                o2 = operands.Pop();
                                o1 = operands.Pop();
                                b = calcop(op, o1, o2);
                                operands.Push(b.ToString());
                                op = operators.Pop();
                            }
                        }
                        continue;

                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "^":
                        {
                            while (operators.Count() > 0)
                            {
                                // Folds while the stacked operator binds at least as tightly.
                                // Equal precedence folds, so operators on one level, ^ included,
                                // group left to right: 2^3^2 gives 64 and 8-3-2 gives 3.
                                if (operators.Peek() == "(" || precedence[t] > precedence[operators.Peek()])
                                    break;

                                op = operators.Pop();
                                o2 = operands.Pop();
                                o1 = operands.Pop();
                                b = calcop(op, o1, o2);
                                operands.Push(b.ToString());
                            }
                            operators.Push(t);
                        }
                        continue;

                    default:
                        if (double.TryParse(t, out b))
                        {
                            operands.Push(b.ToString());
                        }
                        else
                        {
                            // An unknown name ends the pass with value 0; the next call clears the
                            // stacks.
                            if (!varlist.ContainsKey(t))
                            {
                                val = 0.0;
                                return;
                            }

                            operands.Push(varlist[t].ToString());
                        }
                        break;
                }
            }

            // Folds the rest from the top down. For 2+3*4 the stack holds + under *, so 3*4 is
            // folded first and the result is 14.
            while (operators.Count > 0)
            {
                op = operators.Pop();
                o2 = operands.Pop();
                o1 = operands.Pop();
                b = calcop(op, o1, o2);
                operands.Push(b.ToString());
            }

            // The one remaining operand is the result, parsed back from its string form.
            double.TryParse(operands.Pop(), out val);

            operators.Clear();
            operands.Clear();
        }
    }
}

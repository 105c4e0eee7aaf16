/*
 * Builds console menus that do arithmetic on two floats. Main shows a top-level menu whose two
 * entries each run a submenu. SimpleGeneric reads two numbers and runs a handler that prints the
 * result. ReturnGeneric reads two numbers and gets the result back through an out parameter before
 * printing it. Each menu is built by adding entries, printed, then re-prompted until ExecuteEntry
 * returns true.
 */
using System;

namespace ConsoleMenu
{
    class Program
    {
        static void Main(string[] args)
        {
            CMenu generalMenu = new CMenu(MenuType.enumerated);
            generalMenu.Add(new MenuEntry("Simple generic example",
                () => { SimpleGeneric(); }));
            generalMenu.Add(new MenuEntry("Return generic example",
                () => { ReturnGeneric(); }));

            Console.WriteLine(generalMenu.PrintMenu('.', '\t'));
            // int.Parse throws on non-numeric text or an empty line, so only a parsed number
            // reaches ExecuteEntry; a false return prints the warning and reads another line.
            while (!generalMenu.ExecuteEntry(int.Parse(Console.ReadLine())))
                Console.WriteLine("Selection not allowed!");
            Console.ReadKey();
        }

        /// <summary>
        /// A value type, so each handler receives its own copy of the two operands and cannot
        /// change the caller's.
        /// </summary>
        public struct Operators
        {
            public float Op1;
            public float Op2;

            public Operators(float op1, float op2)
            {
                Op1 = op1;
                Op2 = op2;
            }
        }

        public static void ReturnGeneric()
        {
            // The parameterless constructor starts both fields at zero; they are then overwritten
            // from input, and float.Parse throws on text it cannot read.
            Operators Ops = new Operators();
            Console.Write("Write the first operator -> ");
            Ops.Op1 = float.Parse(Console.ReadLine());
            Console.Write("Write the second operator -> ");
            Ops.Op2 = float.Parse(Console.ReadLine());

            CMenu<Operators, float> OpMenu = new CMenu<Operators, float>(MenuType.letter);
            OpMenu.Add(new MenuEntry<Operators, float>("Addition", (opers) => { return AddReturn(opers); }));
            OpMenu.Add(new MenuEntry<Operators, float>("Subtraction", (opers) => { return SubtractReturn(opers); }));
            OpMenu.Add(new MenuEntry<Operators, float>("Multiplication", (opers) => { return MultiplyReturn(opers); }));
            OpMenu.Add(new MenuEntry<Operators, float>("Division", (opers) => { return DivideReturn(opers); }));

            Console.WriteLine(OpMenu.PrintMenu('.', '\n'));
            Console.WriteLine("Choose among the up-listed options -> ");
            float result;
            // Char.Parse throws unless the line is exactly one character. The out value is printed
            // only after the loop ends, once ExecuteEntry has returned true.
            while (!OpMenu.ExecuteEntry(Char.Parse(Console.ReadLine()), Ops, out result))
                Console.WriteLine("Selection not allowed!");
            Console.WriteLine(result);
        }

        public static void SimpleGeneric()
        {
            Operators Ops = new Operators();
            Console.Write("Write the first operator -> ");
            Ops.Op1 = float.Parse(Console.ReadLine());
            Console.Write("Write the second operator -> ");
            Ops.Op2 = float.Parse(Console.ReadLine());

            CMenu<Operators> OpMenu = new CMenu<Operators>(MenuType.number);
            OpMenu.Add(new MenuEntry<Operators>("Addition", (opers) => { Add(opers); }));
            OpMenu.Add(new MenuEntry<Operators>("Subtraction", (opers) => { Subtract(opers); }));
            OpMenu.Add(new MenuEntry<Operators>("Multiplication", (opers) => { Multiply(opers); }));
            OpMenu.Add(new MenuEntry<Operators>("Division", (opers) => { Divide(opers); }));

            Console.WriteLine(OpMenu.PrintMenu('.', '\n'));
            Console.WriteLine("Choose among the up-listed options -> ");
            while (!OpMenu.ExecuteEntry(Char.Parse(Console.ReadLine()), Ops))
                Console.WriteLine("Selection not allowed!");
        }

        public static float AddReturn(Operators Ops) { return Ops.Op1 + Ops.Op2; }
        public static float SubtractReturn(Operators Ops) { return Ops.Op1 - Ops.Op2; }
        public static float MultiplyReturn(Operators Ops) { return Ops.Op1 * Ops.Op2; }
        /// <summary>
        /// Float division does not throw on a zero divisor: 5 / 0 gives positive infinity and 0 / 0
        /// gives NaN, and that value is returned.
        /// </summary>
        public static float DivideReturn(Operators Ops) { return Ops.Op1 / Ops.Op2; }

        public static void Add(Operators Ops) { Console.WriteLine(Ops.Op1 + Ops.Op2); }
        public static void Subtract(Operators Ops) { Console.WriteLine(Ops.Op1 - Ops.Op2); }
        public static void Multiply(Operators Ops) { Console.WriteLine(Ops.Op1 * Ops.Op2); }
        /// <summary>
        /// Same arithmetic as DivideReturn, but the quotient is printed rather than returned.
        /// </summary>
        public static void Divide(Operators Ops) { Console.WriteLine(Ops.Op1 / Ops.Op2); }
    }
}

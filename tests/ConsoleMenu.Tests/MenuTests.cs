/*
 * The tests check labels, printing and the no-match path of each menu kind, and drive two
 * interactive examples by feeding console input and capturing console output. Run swaps Console.In
 * and Console.Out for the job, restores both even if the job throws, and returns what was written.
 */
using System;
using System.IO;
using Xunit;

namespace ConsoleMenu
{
    /// <summary>
    /// Every test that swaps the console stands in this one class, so that none run in parallel.
    /// </summary>
    public class MenuTests
    {
        private static string Run(string input, Action job)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try { job(); }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            // Line endings become "\n" so the expected strings hold whatever newline the platform
            // writes.
            return output.ToString().Replace("\r\n", "\n");
        }

        [Fact]
        public void MainMenuRunsTheEntryWithTheChosenIndex()
        {
            CMenu generalMenu = new CMenu(MenuType.enumerated);
            generalMenu.Add(new MenuEntry("Simple generic example",
                () => { Program.SimpleGeneric(); }));
            generalMenu.Add(new MenuEntry("Return generic example",
                () => { Program.ReturnGeneric(); }));

            Assert.Equal("0.Simple generic example\t1.Return generic example", generalMenu.PrintMenu('.', '\t'));
            // The enumerated labels are 0 and 1, so 2 finds no entry.
            Assert.False(generalMenu.ExecuteEntry(2));
            // Label 1 is the second entry; the input answers 3 and 4 and then picks c,
            // Multiplication in the lettered list, so the last line is 12.
            string output = Run("3\n4\nc\n", () => Assert.True(generalMenu.ExecuteEntry(1)));
            Assert.Contains("a.Addition", output);
            Assert.EndsWith("12\n", output);
        }

        [Fact]
        public void SimpleGenericPrintsTheChosenOperationAfterARefusedChoice()
        {
            // 9 is outside labels 1 to 4 and is refused; then 3 picks Multiplication, and 2.5
            // times 2 prints 5.
            string output = Run("2.5\n2\n9\n3\n", Program.SimpleGeneric);
            Assert.Equal("Write the first operator -> Write the second operator -> "
                + "1.Addition\n2.Subtraction\n3.Multiplication\n4.Division\n"
                + "Choose among the up-listed options -> \nSelection not allowed!\n5\n", output);
        }

        [Fact]
        public void ReturnGenericPrintsTheReturnedResultAfterARefusedChoice()
        {
            // z is outside a to d and is refused; then d picks Division, and 2.5 divided by 2
            // prints 1.25.
            string output = Run("2.5\n2\nz\nd\n", Program.ReturnGeneric);
            Assert.Equal("Write the first operator -> Write the second operator -> "
                + "a.Addition\nb.Subtraction\nc.Multiplication\nd.Division\n"
                + "Choose among the up-listed options -> \nSelection not allowed!\n1.25\n", output);
        }

        [Fact]
        public void SelectionsOutsideTheLabelsRunNothing()
        {
            int runs = 0;
            CMenu<int> numbered = new CMenu<int>(MenuType.number);
            numbered.Add(new MenuEntry<int>("First", (value) => { runs += value; }));
            Assert.False(numbered.ExecuteEntry('0', 1));

            CMenu<int, int> lettered = new CMenu<int, int>(MenuType.letter);
            lettered.Add(new MenuEntry<int, int>("First", (value) => { runs += value; return value; }));
            Assert.False(lettered.ExecuteEntry('b', 1, out _));
            // runs is still 0, so neither the action nor the function was called.
            Assert.Equal(0, runs);
        }
    }
}

/*
 * Each case runs Program.Main with its lines as console input and checks the last printed line,
 * the report after the final input line. Every '|'-separated piece must occur in that line, in any
 * order.
 */
using Xunit;

public class GameTests
{
    [Theory]
    [InlineData("0 0 0 0 1", "score 0:0")]
    [InlineData("1 0 0 0 25", "spacetamk -4.00,1.00 0°; spacetamk_0 -4.00,1.60|aliebtamk 5.00,1.00 0°; aliebtamk_0 5.00,1.60")]
    [InlineData("0 -4 2.6 0 1", "spacetamk_0 -5.00,1.60 45°|aliebtamk_0 5.00,1.60 0°")]
    [InlineData("0 -5 10 1 150\n0 -5 10 0 2", "UI 0.00,0.00 0°; bullet -5.00,1.90 90°; score 0:0")]
    [InlineData("0 -5 10 1 50\n0 -5 10 0 2\n0 -5 10 1 5\n0 -5 10 0 1", "UI 0.00,0.00 0°; bullet -5.00,2.54 90°; score 0:0")]
    [InlineData("0 -4 2.6 1 65\n0 -4 2.6 0 60", "bullet 3.14,2.79 -34°")]
    [InlineData("0 -10 6.6 1 50\n0 -10 6.6 0 200\n0 10 6.6 1 50\n0 10 6.6 0 200\n1 0 0 0 25", "spacetamk -4.00,1.00|aliebtamk 5.00,1.00|UI 0.00,0.00 0°; score 0:0")]
    [InlineData("0 -5 10 1 50\n0 -5 10 0 100\n1 0 0 0 25", "spacetamk -5.00,1.00|aliebtamk 6.00,1.00|UI 0.00,0.00 0°; score 0:1")]
    [InlineData("0 -4 2.6 1 65\n0 -4 2.6 0 200", "UI 0.00,0.00 0°; score 1:0")]
    public void Plays(string input, string expected)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        // TrimEnd drops the trailing newline, so Last gives the report rather than an empty
        // string.
        var last = output.ToString().TrimEnd().Split('\n').Last();
        foreach (var part in expected.Split('|')) Assert.Contains(part, last);
    }
}

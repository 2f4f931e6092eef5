using System;

/// <summary>
/// The example host: reads commands from standard input, one a line, until the end of input, and
/// prints what each did. Commands: a key name (F6, Up, Down, Back, Return, any Keys name), wait MS,
/// shoot, player X Y, drive MODEL, status. At the end the script is unloaded (Aborted).
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        ScriptDriver driver = new ScriptDriver();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line.Trim());
            Console.Write(driver.Execute(line));
        }
        // The host unloads the script at the end of input.
        driver.Script.Abort();
    }
}

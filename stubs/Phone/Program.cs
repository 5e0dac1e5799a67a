// The phone stand-in's console: prints the screen, reads a command, until q or the end of input.
using System;
using DalbeBex.Phone;

using var phone = Phone.Start(Console.Out, args);
while (true)
{
    Console.WriteLine(phone.Screen);
    Console.Write("> ");
    string command = Console.ReadLine();
    if (command == null || command.Trim() == "q")
        break;
    if (Console.IsInputRedirected)
        Console.WriteLine(command);
    if (command.Trim().Length == 0)
        continue;
    try
    {
        phone.Do(command);
    }
    catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException)
    {
        Console.WriteLine("Orden no válida: N, N texto, back, tab N, q");
    }
}

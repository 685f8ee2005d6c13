// The host's part: Unity would load the Menu scene and run its frames; here each line typed in is a
// command (see Host.Run) until the input ends or the game quits.
Host.Start();
string line;
while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null) {
    try {
        Host.Run(line);
    }
    catch (Exception e) when (e is FormatException or IndexOutOfRangeException) {
        Console.WriteLine("usage: click X Z | hover X Z | press NAME | slide NAME V | point NAME | wait N | look [NAME]");
    }
}

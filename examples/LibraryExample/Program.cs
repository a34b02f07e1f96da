namespace LibraryExample
{
    static class Program
    {
        static void Main()
        {
            Tiles.Print();
        }
    }
}

namespace AssemblyCSharp
{
    public static class StaticClass
    {
        /// <summary>
        /// Static, so it keeps its value across scene reloads by PlayerLoop.Load.
        /// </summary>
        public static float score;		//The score of the current run
    }
}

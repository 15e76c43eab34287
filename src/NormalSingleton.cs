namespace Singleton
{
    /// <summary>
    /// One shared T for the whole process.
    /// </summary>
    public class NormalSingleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }
}

/*
 * Two singleton holders, each building its one instance in a nested class's static constructor the
 * first time Instance or InitializationException is read. The runtime runs that constructor once,
 * even across threads. SingletonBase finds a parameterless constructor by reflection and prefers a
 * non-public one, while SingletonProvider calls new T(). If construction throws, Instance stays
 * null or default and the inner exception is kept, and CheckInitialization rethrows it.
 * ErrorList.Instance comes from SingletonProvider, separate from any ErrorList created with new.
 */
namespace BraneRa
{
    public class SingletonBase<T> where T : class
    {
        public static void CheckInitialization()
        {
            if (InitializationException != null)
            {
                throw InitializationException;
            }
        }

        public static Exception InitializationException => SingletonCreator.s_InitializationException;

        public static T Instance => SingletonCreator.s_Instance;

        private class SingletonCreator
        {
            internal static readonly Exception s_InitializationException;
            internal static readonly T s_Instance;

            static SingletonCreator()
            {
                try
                {
                    var t = typeof(T);
                    // Prefer a non-public constructor, fall back to a public one
                    var ci = t.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    if (ci == null)
                    {
                        ci = t.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    }

                    // With no parameterless constructor of either kind, Instance stays null and no
                    // exception is recorded.
                    if (ci != null)
                    {
                        s_Instance = ci.Invoke(null) as T; // Explicitly invoke
                    }
                }
                catch (Exception e)
                {
                    s_Instance = null;
                    // Only the inner exception is kept, because ConstructorInfo.Invoke wraps a
                    // constructor's own exception in a TargetInvocationException.
                    s_InitializationException = e.InnerException;
                }
            }
        }
    }

    public sealed class SingletonProvider<T> where T : new()
    {
        private SingletonProvider()
        {
        }

        public static void CheckInitialization()
        {
            if (InitializationException != null)
            {
                throw InitializationException;
            }
        }

        public static Exception InitializationException => SingletonCreator.SInitializationException;

        public static T Instance => SingletonCreator.SInstance;

        private class SingletonCreator
        {
            internal static readonly Exception SInitializationException;
            internal static readonly T SInstance;

            static SingletonCreator()
            {
                try
                {
                    SInstance = new T();
                }
                catch (Exception e)
                {
                    SInstance = default;
                    SInitializationException = e.InnerException;
                }
            }
        }
    }
}

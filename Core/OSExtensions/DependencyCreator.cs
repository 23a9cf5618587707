/*
 * Maps each requested type to a concrete object: types assignable to known interfaces get fixed
 * implementations, and others are built directly. Checks run in order, so the first matching
 * interface wins.
 */
using System;
using LorleVel;
using MeldaVex.PlattformExtensions;

namespace OSExtensions;

public static class DependencyCreator
{
    public static T CreateDependency<T>(object? param = null)
        where T : new()
    {
        if (typeof(IImageHelper).IsAssignableFrom(typeof(T)))
        {
            return (T)(object)new MeldaVex.PlattformExtensions.ImageHelper();
        }
        else if (typeof(IPreviewer).IsAssignableFrom(typeof(T)))
        {
            return (T)(object)new Previewer();
        }
        else if (typeof(IPreview).IsAssignableFrom(typeof(T)))
        {
            // Only this branch uses param; the other branches ignore it.
            return (T)(object)new PreviewItem(param);
        }
        else
        {
            return new T();
        }
    }

    public static T CreateDependency<T>(params object[] args)
    {
        if (typeof(IImageHelper).IsAssignableFrom(typeof(T)))
        {
            return (T)(object)new MeldaVex.PlattformExtensions.ImageHelper();
        }
        else
        {
            // Activator selects a constructor matching args and throws if none fits.
            return (T)Activator.CreateInstance(typeof(T), args)!;
        }
    }
}

using System;

namespace LorleVel
{
    /// <summary>
    /// Shared, platform independent code (PlattformCommon, ScanClientCommon,
    /// BarcodeCommon) must not reference BOTH platform libraries
    /// (WINExtensions 'WINWebDaterFramework' and ANDMediaExtensions 'Android').
    /// The few platform services they need are therefore resolved through this
    /// service locator.
    ///
    /// The platform adapter registers its implementations once at startup
    /// (PlattformExtensions.PlattformExtensionRegistration.Register() — for both
    /// WINExtensions and ANDMediaExtensions —). Shared code then only refers to
    /// this class and to the core functions provided through PlattformAdapter.Extensions.
    ///
    /// As a robustness net the first access falls back (once) to registering the
    /// implementations of the known extension assemblies found in the running
    /// process. Registration therefore usually happens automatically.
    /// </summary>
    public static class PlattformServices
    {
        /// <summary>
        /// Assemblies probed for a <c>PlattformExtensionRegistration.Register()</c>
        /// call, in order. Both are referenced by PhoneObserver, so at most one of
        /// them is actually present in consumer applications. Kept as names (not
        /// type references) so shared code never loads platform types eagerly.
        /// </summary>
        private static readonly string[] RegistrationAssemblies = new[] { "WINExtensions", "ANDMediaExtensions" };

        /// <summary>
        /// Full name of the type looked up by reflection in each assembly; it must match exactly,
        /// because the lookup does not throw when the type is missing.
        /// </summary>
        private const string RegistrationTypeName = "MeldaVex.PlattformExtensions.PlattformExtensionRegistration";

        private static readonly object SyncRoot = new object();

        private static IBlobFileFinder blobFileFinder;
        private static IImageHelper imageHelper;
        private static Func<IPreviewer> previewerFactory;
        private static Func<object, IPreview> previewFactory;
        private static bool fallbackTried;

        /// <summary>
        /// True once a platform implementation has been registered
        /// (either explicitly via <see cref="Register"/> or through the fallback).
        /// </summary>
        public static bool IsRegistered { get { return imageHelper != null; } }

        /// <summary>
        /// Registers the platform implementations. A value may be null to leave the
        /// corresponding service unregistered (access then throws
        /// InvalidOperationException, or falls back to <see cref="DefaultBlobFileFinder"/>
        /// for <see cref="BlobFileFinder"/>).
        /// </summary>
        public static void Register(IBlobFileFinder blobFinder, IImageHelper images,
                                    Func<IPreviewer> previewer, Func<object, IPreview> preview)
        {
            lock (SyncRoot)
            {
                blobFileFinder = blobFinder;
                imageHelper = images;
                previewerFactory = previewer;
                previewFactory = preview;
                // Explicit registration wins; never run the fallback afterwards.
                fallbackTried = true;
            }
        }

        /// <summary>
        /// Clears all registrations (mainly for unit tests).
        /// </summary>
        public static void Reset()
        {
            lock (SyncRoot)
            {
                blobFileFinder = null;
                imageHelper = null;
                previewerFactory = null;
                previewFactory = null;
                // Clearing the flag lets the next access run the reflection fallback again.
                fallbackTried = false;
            }
        }

        /// <summary>
        /// Blob/media file finder. Falls back to <see cref="DefaultBlobFileFinder"/>,
        /// so this never throws when nothing is registered.
        /// </summary>
        public static IBlobFileFinder BlobFileFinder
        {
            // Never throws. If nothing is registered, the shared default finder is used.
            get { EnsureFallback(); return blobFileFinder ?? DefaultBlobFileFinder.Instance; }
        }

        /// <summary>
        /// Bitmap load/save helper. Throws InvalidOperationException if no platform
        /// implementation is available.
        /// </summary>
        public static IImageHelper ImageHelper
        {
            get { EnsureFallback(); return imageHelper ?? throw NotRegistered(nameof(ImageHelper)); }
        }

        /// <summary>
        /// Barcode preview widget. Throws InvalidOperationException if no platform
        /// implementation is available.
        /// </summary>
        public static IPreviewer CreatePreviewer()
        {
            EnsureFallback();
            return (previewerFactory ?? throw NotRegistered(nameof(CreatePreviewer))).Invoke();
        }

        /// <summary>
        /// Wraps a platform bitmap as preview. Throws InvalidOperationException if no
        /// platform implementation is available.
        /// </summary>
        public static IPreview CreatePreview(object previewBitmap)
        {
            EnsureFallback();
            return (previewFactory ?? throw NotRegistered(nameof(CreatePreview))).Invoke(previewBitmap);
        }

        private static InvalidOperationException NotRegistered(string member)
        {
            return new InvalidOperationException("PlattformServices." + member +
                ": no platform implementation registered. The platform adapter must call " +
                "PlattformServices.Register(...) (or " +
                "PlattformExtensionRegistration.Register() of WINExtensions / " +
                "ANDMediaExtensions) before the business layer is used.");
        }

        /// <summary>
        /// Once-only fallback: loads the known extension assemblies (already present
        /// in the process because the app references them) and invokes
        /// <c>PlattformExtensionRegistration.Register()</c> via reflection. This
        /// keeps shared code free of any platform type reference while still working
        /// in applications that do not register explicitly.
        /// </summary>
        private static void EnsureFallback()
        {
            // Double-checked: the first, lock-free test keeps later accesses cheap, and the second
            // test inside the lock makes sure only one thread runs the fallback. The flag is set
            // before probing, so a failed probe is never retried until Reset.
            if (fallbackTried) return;
            lock (SyncRoot)
            {
                if (fallbackTried) return;
                fallbackTried = true;

                // Assemblies are tried in order; the loop stops at the first one whose Register
                // sets ImageHelper.
                foreach (string asmName in RegistrationAssemblies)
                {
                    try
                    {
                        var asm = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName(asmName));
                        var type = asm.GetType(RegistrationTypeName, throwOnError: false);
                        var register = type?.GetMethod("Register",
                            System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static,
                            null, Type.EmptyTypes, null);
                        if (register == null)
                            continue;

                        // This registration goes through Register, which sets the services and
                        // marks the fallback as tried while this thread already holds the lock;
                        // the lock can be taken again by the same thread, so this does not
                        // deadlock.
                        register.Invoke(null, null);
                        // A Register call that leaves ImageHelper null is treated as not found,
                        // and the next assembly is tried.
                        if (imageHelper != null)
                            break;
                    }
                    catch (Exception)
                    {
                        // Assembly/type missing or failed to load – ignore,
                        // the locator stays unresolved and the next one is tried.
                    }
                }
            }
        }
    }
}

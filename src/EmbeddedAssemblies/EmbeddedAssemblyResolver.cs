/*
 * Loads assemblies the runtime cannot find from manifest resources embedded in this assembly. The
 * constructor subscribes OnAssemblyResolve to the current AppDomain's AssemblyResolve event, and
 * Initialize creates at most one instance, guarded by a static flag. For each request, the handler
 * cuts the requested name down to its simple name. If that name is not cached yet, it MD5-hashes
 * the name, Base64-encodes the digest, prefixes a fixed string, and loads the resource with that
 * name from raw bytes. The answer always comes from the Hashtable cache, or is null. The static
 * helpers are thin wrappers that take and return object and cast inside.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace EmbeddedAssemblies
{
    internal partial class EmbeddedAssemblyResolver
    {
        /// <summary>
        /// Maps simple assembly name to loaded Assembly; stays null until the first resolve request
        /// creates it.
        /// </summary>
        private object loadedAssemblies;

        /// <summary>
        /// Keeps Initialize from building a second instance, which would attach a second handler to
        /// the same event.
        /// </summary>
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmbeddedAssemblyResolver()
        {

            InitializeFields(this);
            AppDomain domain = (AppDomain)GetCurrentDomain();
            // From here on, every failed assembly lookup in the domain calls OnAssemblyResolve.
            AddAssemblyResolve(domain, new ResolveEventHandler(OnAssemblyResolve));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {

            // The flag is set before construction, so if the constructor throws, later calls still
            // do nothing.
            if (!initialized)
            {
                initialized = true;
                new EmbeddedAssemblyResolver();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly result;
            if (loadedAssemblies == null)
            {
                loadedAssemblies = new Hashtable();
            }


            if (GetCached(loadedAssemblies, GetShortName((string)TrimText(GetRequestedName(args)))) == null)
            {
                // Any failure while hashing, reading or loading is swallowed, and the request
                // falls through to the cache lookup below.
                try
                {
                    SetUseMachineKeyStore(true);
                    MD5 md5 = new MD5CryptoServiceProvider();
                    // Encoding.Unicode is UTF-16 little-endian, so each character contributes two
                    // bytes before MD5 reduces them to a 16-byte digest.
                    byte[] nameBytes = (byte[])GetBytes(GetUnicodeEncoding(), GetShortName((string)TrimText(GetRequestedName(args))));
                    // A 16-byte digest Base64-encodes to 24 characters; the manifest lookup is
                    // case-sensitive, so the embedded name must match exactly.
                    string resourceName = (string)Concat("E143C892", ToBase64(ComputeHash(md5, nameBytes)));
                    // Returns null when no resource has that name, which leaves the cache
                    // unchanged.
                    Stream stream = (Stream)GetResourceStream(GetTypeFromHandle(typeof(EmbeddedAssemblyResolver).TypeHandle).Assembly, resourceName);

                    if (stream != null)
                    {
                        try
                        {
                            BinaryReader binaryReader = new BinaryReader(stream);
                            // Rewinds to the start so the buffer, sized to the full stream length,
                            // is filled from the first byte.
                            SetPosition(GetBaseStream(binaryReader), 0L);
                            byte[] array = new byte[GetLength(stream)];
                            ReadBytes(binaryReader, array, 0, array.Length);
                            CloseReader(binaryReader);
                            // Loads the image directly from memory, with no file path involved.
                            Assembly assembly = (Assembly)LoadAssembly(array);
                            // Keyed by the loaded assembly's own simple name; the lookup below
                            // uses the requested simple name, so a hit needs both to agree.
                            AddCached(loadedAssemblies, GetShortName((string)TrimText(GetFullName(assembly))), assembly);

                        }
                        catch
                        {

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Re-derives the key and reads the cache; a null result tells the runtime this handler
            // could not resolve the name.
            string text = "";
            string key = "";
            Assembly result2 = null;
            try
            {
                text = (string)TrimText(GetRequestedName(args));
                key = GetShortName(text);
                if (GetCached(loadedAssemblies, key) != null)
                {
                    result2 = (Assembly)GetCached(loadedAssemblies, key);
                }
            }
            catch
            {

            }

            result = result2;
            return result;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetShortName(string name)
        {

            string shortName = (string)TrimText(name);
            int num = IndexOfChar(shortName, ',');
            if (num >= 0)
            {
                shortName = (string)Substring(shortName, 0, num);
            }
            return shortName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static EmbeddedAssemblyResolver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAssemblyResolve(object domain, object handler)
        {
            ((AppDomain)domain).AssemblyResolve += (ResolveEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRequestedName(object args)
        {
            return ((ResolveEventArgs)args).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCached(object table, object key)
        {
            // The Hashtable indexer returns null for a missing key instead of throwing, which the
            // null checks in OnAssemblyResolve rely on.
            return ((Hashtable)table)[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseMachineKeyStore(bool value)
        {
            // This static property affects every RSACryptoServiceProvider created afterwards in
            // the process.
            RSACryptoServiceProvider.UseMachineKeyStore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding()
        {
            return Encoding.Unicode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeHash(object algorithm, object data)
        {
            return ((HashAlgorithm)algorithm).ComputeHash((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object data)
        {
            return Convert.ToBase64String((byte[])data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceStream(object assembly, object name)
        {
            // Resource names are matched exactly; the result is null when there is no match.
            return ((Assembly)assembly).GetManifestResourceStream((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseStream(object reader)
        {
            return ((BinaryReader)reader).BaseStream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPosition(object stream, long position)
        {
            ((Stream)stream).Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetLength(object stream)
        {
            // Length requires a seekable stream.
            return ((Stream)stream).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadBytes(object reader, object buffer, int index, int count)
        {
            // Returns the number of bytes actually read, which OnAssemblyResolve does not check.
            return ((BinaryReader)reader).Read((byte[])buffer, index, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((BinaryReader)reader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadAssembly(object rawAssembly)
        {
            // Assembly.Load with a byte array loads a COFF image held in memory.
            return Assembly.Load((byte[])rawAssembly);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object assembly)
        {
            return ((Assembly)assembly).FullName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCached(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent; GetShortName tests for this with num >= 0.
            return ((string)text).IndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }
    }
}

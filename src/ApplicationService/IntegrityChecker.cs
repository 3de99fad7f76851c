using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Diagnostics;

/// <summary>
/// Anti-tampering code.
/// </summary>
internal static partial class IntegrityChecker
{
    private static IntegrityState _signature = new IntegrityState();

    /// <summary>
    /// Returns this program's integrity level. A return value of 0 indicates that the program has been tampered with.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long ComputeIntegrityToken()
    {
        // Don't want this being inlined... 
        if (Assembly.GetCallingAssembly() != typeof(IntegrityChecker).Assembly ||
            !VerifyCallStackIntegrity())
        {
            return 0;
        }

        long signature;
        lock (_signature)
        {
            signature = _signature.GetSignature();

            if (signature == 0)
            {
                var assembly = Assembly.GetExecutingAssembly();
                var data = new List<byte>();

                AssemblyName assemblyName;
                try
                {
                    assemblyName = assembly.GetName();
                }
                catch
                {
                    assemblyName = new AssemblyName(assembly.FullName);
                }

                var publicKeyOrToken = assemblyName.GetPublicKeyToken();
                if (publicKeyOrToken is { Length: 0 })
                {
                    publicKeyOrToken = null;
                }

                if (publicKeyOrToken != null)
                {
                    data.AddRange(publicKeyOrToken);
                }

                data.AddRange(Encoding.Unicode.GetBytes(assemblyName.Name));

                var tokenA = GetMetadataToken(typeof(IntegrityChecker));
                var tokenB = ModuleIdentity.GetToken();
                data.Add((byte)(tokenA >> 8));
                data.Add((byte)(tokenB >> 16));
                data.Add((byte)(tokenA >> 16));
                data.Add((byte)(tokenB >> 8));
                data.Add((byte)(tokenA >> 24));
                data.Add((byte)tokenB);
                data.Add((byte)tokenA);
                data.Add((byte)(tokenB >> 24));

                var count = data.Count;
                unchecked
                {
                    var hash1 = 0UL;
                    for (var i = 0; i != count; i++)
                    {
                        hash1 += data[i];
                        hash1 += hash1 << 20;
                        hash1 ^= hash1 >> 12;
                        data[i] = 0;
                    }

                    hash1 += hash1 << 6;
                    hash1 ^= hash1 >> 22;
                    hash1 += hash1 << 30;

                    signature = (long)hash1;
                }

                signature ^= 3049506343692315477L;
                _signature.SetSignature(signature);
            }
        }

        return signature;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool VerifyCallStackIntegrity()
    {
        if (!IsCallStackValid())
        {
            return false;
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCallStackValid()
    {
        var stackTrace = new StackTrace(); //Without NoInlining the JIT might optimize the stack frames
        var stackFrameVerifier = stackTrace.GetFrame(3); //StackFrame at depth 0 is the current method, StackFrame 1 is the caller and so on
        var methodThatCalledVerifier = stackFrameVerifier?.GetMethod();
        var calledVerifierFromType = methodThatCalledVerifier?.DeclaringType;
        if (calledVerifierFromType == typeof(RuntimeMethodHandle))
        {
            //Invoked through the Reflection API
            return false;
        }

        if (calledVerifierFromType == null)
        {
            return false; //Not called from a method, so not called within this assembly, so it must be some hack
        }

        if (calledVerifierFromType.Assembly != typeof(IntegrityChecker).Assembly)
        {
            return false; //Not called from a method within the same assembly, so it must be some hack
        }

        return true;
    }

    private static int GetMetadataToken(Type type) => type.MetadataToken;

    private sealed partial class IntegrityState
    {
        private int _first;
        private int _second;

        internal IntegrityState()
        {
            SetSignature(0L);
        }
    }

    private sealed class TokenResolver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ResolveToken()
        {
            return TokenMixer.Combine(
                GetMetadataToken(typeof(TokenResolver)),
                TokenMixer.Mix(
                    TokenMixer.Merge(GetMetadataToken(typeof(ValueSource)), GetMetadataToken(typeof(ModuleIdentity))),
                    TokenMixer.Mix(GetMetadataToken(typeof(TypeProbe)) ^ -1841034609, ValueSource.GetValue())));
        }
    }

    private sealed partial class ModuleIdentity
    {
    }

    private sealed class ReservedMarker
    {
    }

    private sealed class TypeProbe
    {
    }

    private sealed class SpareProbe
    {
    }

    private sealed partial class ValueSource
    {
    }
}

internal static partial class IntegrityChecker
{
    private sealed partial class IntegrityState
    {
        /// <summary>
        /// The kept signature: _first holds its low half, _second its high half.
        /// </summary>
        internal long GetSignature()
        {
            return ((long)_second << 32) | (uint)_first;
        }

        internal void SetSignature(long signature)
        {
            _first = (int)signature;
            _second = (int)(signature >> 32);
        }
    }

    private sealed partial class ModuleIdentity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetToken()
        {
            return TokenResolver.ResolveToken();
        }
    }

    private sealed partial class ValueSource
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetValue()
        {
            return TokenMixer.Merge(GetMetadataToken(typeof(ReservedMarker)), GetMetadataToken(typeof(SpareProbe)));
        }
    }

    private static class TokenMixer
    {
        internal static int Combine(int first, int second)
        {
            unchecked
            {
                return (first * -1640531535) ^ second;
            }
        }

        internal static int Mix(int first, int second)
        {
            unchecked
            {
                return ((first << 5) | (int)((uint)first >> 27)) + (second ^ 0x5bd1e995);
            }
        }

        internal static int Merge(int first, int second)
        {
            unchecked
            {
                return ((first << 16) | (int)((uint)first >> 16)) ^ (second * 0x01000193);
            }
        }
    }
}

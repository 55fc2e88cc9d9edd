/*
 * Static argument checks that each test one input and, on failure, throw an
 * ErrorHandling.CodedException whose message comes from Resources.StringTable by numeric id and
 * whose code is always 4. The string checks differ only in the message id they use. The object
 * checks first reject null and then apply one further content or type test. Callers use only the
 * static members, because the private constructor stops instances from being created outside the
 * class.
 */
using System;
namespace ArgumentChecks
{
    internal class ArgumentGuard
        : ObjectBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private ArgumentGuard()
        {
            Bootstrap.Bootstrapper.Initialize();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyString(string value)
        {
            // IsNullOrEmpty treats null and the zero-length string alike, so both give the same
            // exception, while a string made only of spaces passes.
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102548),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyName(string value)
        {
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102584),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyValue(string value)
        {
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102626),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyKey(string value)
        {
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102682),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyText(string value)
        {
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102710),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyIdentifier(string value)
        {
            // Uses the same message id as RequireNonEmptyString, so callers get identical text for
            // both checks.
            if (System.String.IsNullOrEmpty(value))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102548),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireNonEmptyObject(object value)
        {
            // Null and the empty string get different message ids, so the two failures can be told
            // apart; any non-null object that is not a string passes, as does any non-empty
            // string.
            if (value == null)
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102760),
                    4);
            }
            // The length test runs only after the type test succeeds, so the cast to string cannot
            // fail here.
            if (value is string && 0
                == ((string)value).Length)
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102816),
                    4);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void RequireSigningKeyType(Attributes.IAttributeContainer value)
        {
            // Null is reported with the same message id that RequireNonEmptyObject uses for null.
            if (value == null)
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102760),
                    4);
            }
            // Any other IAttributeContainer is rejected; only a value that is a Document passes
            // this check.
            if (!(value is Document))
            {
                throw new ErrorHandling.CodedException(
                    Resources.StringTable.GetString(102890),
                    4);
            }
        }
    }
}

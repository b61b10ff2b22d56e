/*
 * Builds the user-facing error texts for the registry. Privilege failures, unsupported modes and
 * bad payloads get fixed strings. The other cases use String.Format templates that splice in an
 * object name, identifier, service name, message or column name. Values are inserted as given,
 * with no checking or escaping.
 */
using System;

internal static class ErrorMessages
{
    public static string AdminPrivilegesRequired()
    {
        return "Insufficient privileges. Administrator rights required";
    }

    /// <summary>
    /// String.Format turns a null argument into an empty gap, so a null Identifier leaves an
    /// incomplete sentence rather than throwing.
    /// </summary>
    public static string OwnerUserPrivilegesRequired(string Identifier)
    {
        return String.Format("Insufficient privileges. Product with identifier {0} owned by another user", Identifier);
    }

    public static string AdminOrOwnerPrivilegesRequired()
    {
        return "Insufficient privileges. Administrator or Owner rights required";
    }

    public static string MelnotroAdminPrivilegesRequired()
    {
        return "Insufficient privileges. Melnotro administrator rights required";
    }

    public static string InvalidIdentifierError(string ObjectName, string Identifier)
    {
        return String.Format("{0} with identifier {1} was not found", ObjectName, Identifier);
    }

    public static string EmptyIdentifierError(string IdentifierName)
    {
        return String.Format("Identifier {0} cannot be empty", IdentifierName);
    }

    public static string EmptyObjectError(string ObjectName)
    {
        return String.Format("Object {0} cannot be empty", ObjectName);
    }

    public static string MethodNotSupportedInEVS()
    {
        return "This method is not supported in EVS mode";
    }

    public static string RequestToServiceFailed(string ServiceName, string Message)
    {
        return String.Format("Request to {0} failed: {1}", ServiceName, Message);
    }

    public static string InvalidPayloadSingleFileExpected()
    {
        return "Invalid payload (single file expected)";
    }

    /// <summary>
    /// Argument order differs from placeholder order. The column fills {0} and the object fills
    /// {1}, so InvalidColumnError("Product", "Price") gives "Column Price was not found in object
    /// Product".
    /// </summary>
    public static string InvalidColumnError(string ObjectName, string ColumnName)
    {
        return String.Format("Column {0} was not found in object {1}", ColumnName, ObjectName);
    }
}

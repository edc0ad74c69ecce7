/*
 * Checks a document header in a fixed order and returns the first missing field as an invalid
 * ValidationResult with a Portuguese message. The operation type of the document type decides
 * which parties, locations, driver and vehicle are required.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Validators;

public class DocumentValidator
{
    /// <summary>Fails on the first header field that the document's operation type requires and the document leaves empty.</summary>
    public ValidationResult ValidateHeader(Document document)
    {
        // Type, series and status are checked before anything else, and DocumentType must be
        // non-null before its OperationType is read.
        if (document.DocumentType == null)
            return ValidationResult.Invalid("Tipo de documento obrigatório");
        if (document.Series == null)
            return ValidationResult.Invalid("Série obrigatória");
        if (document.DocumentStatus == null)
            return ValidationResult.Invalid("Estado obrigatório");

        // OperationType is a record, so == compares by value and an instance read from the
        // database or the wire matches the static ones.
        var operationType = document.DocumentType.OperationType;
        if (operationType == OperationType.Incoming && document.Supplier == null)
            return ValidationResult.Invalid("Fornecedor obrigatório");
        if (operationType == OperationType.Outgoing && document.Customer == null)
            return ValidationResult.Invalid("Cliente obrigatório");
        // Origin is required for Outgoing, Internal and External, and destination for Incoming,
        // Internal and External; Production requires neither. An Internal document missing both
        // locations reports only the origin.
        if ((operationType == OperationType.Outgoing || operationType == OperationType.Internal || operationType == OperationType.External) && document.OriginLocation == null)
            return ValidationResult.Invalid("Armazém de origem obrigatório");
        if ((operationType == OperationType.Incoming || operationType == OperationType.Internal || operationType == OperationType.External) && document.DestinationLocation == null)
            return ValidationResult.Invalid("Armazém de destino obrigatório");
        if (operationType == OperationType.External && document.Driver == null)
            return ValidationResult.Invalid("Motorista obrigatório");
        if (operationType == OperationType.External && document.Vehicle == null)
            return ValidationResult.Invalid("Viatura obrigatória");
        return ValidationResult.Valid();
    }
}

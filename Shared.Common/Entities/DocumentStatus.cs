/*
 * Status entity with a code and description; OpenId and DraftId are fixed ids declared in code and
 * shared by every instance.
 */
namespace Shared.Common.Entities;

public class DocumentStatus
{
    public Guid? Id { get; set; }
    public static readonly Guid OpenId = new("5d0c8a3e-6f1b-4a52-9c47-2b8e1f0d7a61");
    public string Code { get; set; } = string.Empty;
    public static readonly Guid DraftId = new("f44a766b-f6c2-4942-8ac5-e9cd17b43020");
    public string Description { get; set; } = string.Empty;
}

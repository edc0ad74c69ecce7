namespace Shared.Common.Entities;

/// <summary>The last number given to a document of one type in one series.</summary>
public class SequenceCounter
{
    public Guid? Id { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public int LastNumber { get; set; }
}

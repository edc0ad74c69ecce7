/*
 * Five independent true-or-false settings with public get and set, and nothing else.
 */
namespace Server.Client.Models;

public class DummyQualityControlModel
{
    public bool Parameter1 { get; set; }
    public bool Parameter2 { get; set; }
    public bool Parameter3 { get; set; }
    public bool Parameter4 { get; set; }
    public bool Parameter5 { get; set; }
}

using Shared.Interfaces;

namespace Server.Services;

/// <summary>Injected by the client but never called.</summary>
public class PackSpecProductService : IPackSpecProductService
{
}

/*
 * A record holding one UOM, so two options are equal when their UOMs are equal.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public record UomOption(UOM Uom);

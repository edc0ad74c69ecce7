using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;

namespace Migrations.SqlServer.Data.Migrations;

partial class InsertBreakageLossVirtualLocation
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, TargetTables.Locations("EggGraderId Guid? > EggGraders, EggGraderTrackNum int?, IsProduction bool, IsTransit bool"));
}

using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;

namespace Migrations.SqlServer.Data.Migrations;

partial class AddEggGraderZoneNumToLocation
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, TargetTables.Locations("EggGraderId Guid? > EggGraders, EggGraderZoneNum int?"));
}

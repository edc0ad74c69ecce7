using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;

namespace Migrations.SqlServer.Data.Migrations;

partial class AddINProgressToOPDocumentTypeMappings
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, TargetTables.Mappings);
}

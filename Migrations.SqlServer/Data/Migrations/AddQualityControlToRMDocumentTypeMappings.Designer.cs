using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;

namespace Migrations.SqlServer.Data.Migrations;

partial class AddQualityControlToRMDocumentTypeMappings
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, TargetTables.Mappings);
}

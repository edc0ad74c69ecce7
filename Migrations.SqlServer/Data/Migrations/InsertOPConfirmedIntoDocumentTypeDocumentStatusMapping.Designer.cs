using Microsoft.EntityFrameworkCore;
using Shared.DB.Util;

namespace Migrations.SqlServer.Data.Migrations;

partial class InsertOPConfirmedIntoDocumentTypeDocumentStatusMapping
{
    protected override void BuildTargetModel(ModelBuilder modelBuilder) => MigrationTables.Model(modelBuilder, TargetTables.Mappings);
}

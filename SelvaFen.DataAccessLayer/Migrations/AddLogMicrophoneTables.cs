using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SelvaFen.DataAccessLayer.Migrations
{
    /// <inheritdoc />
    public partial class AddLogMicrophoneTables : Migration
    {
    }
}

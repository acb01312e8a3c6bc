/*
 * A DbList subtype with no members of its own besides an empty constructor.
 */
namespace Valtevel.Core.Data {
  public class DbJoinList : DbList {
    public DbJoinList() {
    }
  }
}

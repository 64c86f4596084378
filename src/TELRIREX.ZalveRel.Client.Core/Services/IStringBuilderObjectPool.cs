using System.Text;

namespace TELRIREX.ZalveRel.Client.Services;

/// <summary>
/// Every rented builder must be returned once, after its last use.
/// </summary>
public interface IStringBuilderObjectPool
{
    StringBuilder RentStringBuilder();

    void Return(StringBuilder obj);
}

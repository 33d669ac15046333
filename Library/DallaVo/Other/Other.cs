// The header names this namespace and uses nothing of it.
namespace DallaVo.Other
{
}

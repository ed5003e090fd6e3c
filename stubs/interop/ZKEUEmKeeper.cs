/*
 * Stand-in for the namespace of the COM SDK's interop assembly as MainForm imports it
 * ("using ZKEUEmKeeper;"). MainForm uses no type from it; the COM class itself is
 * zkeuemkeeper.CZKEUEMClass (CZKEUEMClass.cs).
 */
namespace ZKEUEmKeeper
{
}

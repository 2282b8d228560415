/*
 * Declares a static class in the IxnoNia namespace that has no members.
 */
namespace IxnoNia;

public static class MyInfo
{
}

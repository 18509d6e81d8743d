// Stand-in for the object-pool asset (MarchingBytes) that LoaderPlayer imports and never calls: the
// namespace alone.
namespace MarchingBytes
{
}

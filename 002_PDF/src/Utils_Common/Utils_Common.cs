// The watermark image preview imports this namespace; nothing of it is used yet.
namespace 스마트PDF뷰어.Utils_Common
{
}

namespace Hofsuite.Core {
    internal enum GlobalStringType {
        AnnouncementFolder,
        RollsignFolder,
        SideplateFolder,
        IBISCode5,
        IBISCode8,
        IBISCode9
    }
}

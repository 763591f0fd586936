/*
 * The settings of the room in play; a default room until one is set.
 */
public static class GlobalBotData
{
    public static Room curRoom = new Room();

    public class Room
    {
        public int bdots;
        public int bs;
    }
}

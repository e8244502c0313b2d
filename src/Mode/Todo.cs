namespace TodoList.Mode
{
    /// <summary>
    /// One task as stored in the task file; Priority and State hold their enum's number as text.
    /// </summary>
    public class Todo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string DueDate { get; set; }
        public string Priority { get; set; }
        public string State { get; set; }
        public string Description { get; set; }
        public int CompletedStatus { get; set; }
    }
}

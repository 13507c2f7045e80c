using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// The item errors of an order, by kind: scanning errors, linked-item errors and online (gift
    /// card) errors.
    /// </summary>
    public class ItemErrorContainer
    {
        public List<ItemErrorDto> itemErrorDtos { get; set; } = new List<ItemErrorDto>();
        public List<LinkedItemErrorDto> linkedItemErrorDtos { get; set; } = new List<LinkedItemErrorDto>();
        public List<OnlineItemErrorDto> onlineItemErrorDtos { get; set; } = new List<OnlineItemErrorDto>();
    }
}

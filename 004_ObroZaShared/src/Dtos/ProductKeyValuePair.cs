/*
 * Associates an integer Key with an integer Value under its own Id; all three default to zero.
 */
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObroZa.Shared.Dtos;
#nullable disable
public class ProductKeyValuePair
{
    public int Id { get; set; }
    public int Key { get; set; }
    public int Value { get; set; }
}

using System;
using Torriro.Common.Core;


namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	class SaveFormatUtil
	{
		public static void InitElementReveals(Guid unitOfMeasureID, OpeningElement element)
		{
			for (int i = 0; i < 5; i++)
			{
				switch (unitOfMeasureID.ToString())
				{
					// Each case sets the same physical reveal in its own unit, for example 0.25 in
					// equals 0.635 cm.
					case "28914a3f-9cb6-4790-a05c-019619357a9f": // inches
					element.Reveals[i] = 0.25f;

					if (element is TemplateOpening)
						(element as TemplateOpening).KeyReveals[i] = 0.25f;
					break;

					case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8": // centimeters
					element.Reveals[i] = 0.635f;

					if (element is TemplateOpening)
						(element as TemplateOpening).KeyReveals[i] = 0.635f;
					break;

					case "c07874db-81c8-4489-849c-85ea3a6daf41":
					element.Reveals[i] = 6.35f;

					if (element is TemplateOpening)
						(element as TemplateOpening).KeyReveals[i] = 6.35f;
					break;
				}
			}
		}

		public static string EscapeToCSV(string str)
		{
			if (string.IsNullOrEmpty(str))
				return string.Empty;

			// Text is quoted only when it contains a comma, quote, CR or LF. For example, a"b
			// becomes "a""b".
			if (!str.Contains(",") && !str.Contains("\"") && !str.Contains("\r") && !str.Contains("\n"))
				return str;

			//this str needs to be encapsulated in quotes
			var bobTheBuilder = new System.Text.StringBuilder();
			bobTheBuilder.Append("\"");

			foreach (var c in str)
			{
				bobTheBuilder.Append(c);

				//if there are any quotes in the middle of the string
				//put two quotes whenever you encounter one, that's the convention
				if (c == '\"')
					bobTheBuilder.Append("\"");
			}

			bobTheBuilder.Append("\"");

			return bobTheBuilder.ToString();
		}
	}
}
